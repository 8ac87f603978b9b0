using System;
using System.Collections.Generic;

namespace CyneRex.Tracing;

/// <summary>
/// Orchestration-level tracing project. Defines stable span names, ActivitySource names,
/// counter names, command-name mirrors and attribute keys so that Host, CommandCenter and
/// BrowserInstance may emit consistent signals without referencing each other's code.
/// Kept free of any ZennoPoster dependencies.
/// </summary>
public static class TracingNames
{
    /// <summary>ActivitySource names. Hierarchical: Host > CommandCenter > BrowserInstance.</summary>
    public static class Sources
    {
        /// <summary>Assembly that hosts ZennoPoster (Program + ProjectContext).</summary>
        public const string Host = "CyneRex.ZennoPoster";

        /// <summary>Command Center assembly source.</summary>
        public const string CommandCenter = "CyneRex.CommandCenter";

        /// <summary>Browser instance process source.</summary>
        public const string BrowserInstance = "CyneRex.BrowserInstance";

        /// <summary>Nested library under ZennoPoster Chromium connector.</summary>
        public const string ChromiumConnector = "CyneRex.ChromiumConnector";

        /// <summary>All well-known source names.</summary>
        public static readonly IReadOnlyList<string> All = Array.AsReadOnly(new[]
        {
            Host, CommandCenter, BrowserInstance, ChromiumConnector
        });
    }

    /// <summary>Instance command names related to tracing.</summary>
    public static class Commands
    {
        /// <summary>Enables or disables tracing on a browser instance.</summary>
        public const string SetInstanceTracing = "Instance_SetTracing";

        /// <summary>Flushes pending tracing data on a browser instance.</summary>
        public const string FlushInstanceTracing = "Instance_FlushTracing";
    }

    /// <summary>Stable span names. Keep lower-case with dot-separated hierarchy.</summary>
    public static class Spans
    {
        /// <summary>Root span of a task attempt; operation executed inside a UnitOfWork/UnitItem.</summary>
        public const string TaskAttempt = "task.attempt";

        /// <summary>Logging wrapper around ZennoPoster.WaitForYourTurn.</summary>
        public const string WaitUnitOfWork = "thread.wait_uow";

        /// <summary>Spans the acquisition of a browser instance (TryBegin + launch).</summary>
        public const string InstanceAcquire = "instance.acquire";

        /// <summary>Launches a browser instance process (instanceStart).</summary>
        public const string BrowserLaunch = "browser.launch";

        /// <summary>Resolution of a proxy (LongProxyResolve or normalization).</summary>
        public const string ProxyResolve = "proxy.resolve";

        /// <summary>Running an opened project (ProjectContext.Run).</summary>
        public const string ProjectRun = "project.run";

        /// <summary>Loading an in-memory compiled project assembly.</summary>
        public const string ProjectLoad = "project.load";

        /// <summary>ZennoPoster in-memory C# project compilation.</summary>
        public const string ProjectCompile = "project.compile";

        /// <summary>IronPython or CSharp code compilation.</summary>
        public const string CodeCompile = "code.compile";

        /// <summary>Host per-instance preparation (GetInstance + UowItem + LimitTaskName).</summary>
        public const string InstancePrepare = "instance.prepare";

        /// <summary>Setting proxy on an instance (Proxy property assignment).</summary>
        public const string ProxySet = "proxy.set";

        /// <summary>Fetching project profile (GetProfile).</summary>
        public const string ProfileGet = "profile.get";

        /// <summary>Applying a project profile to an instance (SetProfile).</summary>
        public const string ProfileApply = "profile.apply";

        /// <summary>Single MethodAction.DoAction execution.</summary>
        public const string Action = "action";

        /// <summary>Release phase of an instance (Release + ReleaseIlligalSemafore).</summary>
        public const string InstanceRelease = "instance.release";

        /// <summary>A single browser command sent from Host.Instance to BrowserInstance.</summary>
        public const string BrowserCommand = "browser.command";

        /// <summary>Reinit of pipe channel cycle between the Host and the BrowserInstance.</summary>
        public const string ChannelReinit = "channel.reinit";

        /// <summary>Handling an incoming command on a BrowserInstance.</summary>
        public const string InstanceCommand = "instance.command";

        /// <summary>Waiting for instance command lock (GetTurnLock).</summary>
        public const string InstanceCommandWaitLock = "instance.command.wait_lock";

        /// <summary>Top-level launch sequence inside BrowserInstance (Run → Launch → InstanceRun).</summary>
        public const string InstanceStart = "instance.start";

        /// <summary>Opening a WCF channel or host.</summary>
        public const string WcfOpen = "wcf.open";

        /// <summary>Construction of the host.</summary>
        public const string HostConstruct = "host.ctor";

        /// <summary>Starting the Chromium process.</summary>
        public const string ChromiumStart = "chromium.start";

        /// <summary>Connecting to the DevTools protocol endpoint.</summary>
        public const string CdpConnect = "cdp.connect";

        /// <summary>Waiting until the first tab is ready.</summary>
        public const string FirstTabReady = "first_tab.ready";

        /// <summary>A single DevTools protocol command.</summary>
        public const string CdpCommand = "cdp.command";

        /// <summary>A single network request.</summary>
        public const string NetworkRequest = "network.request";

        /// <summary>Waiting for a tab to finish downloading.</summary>
        public const string WaitDownloading = "tab.wait_downloading";
    }

    /// <summary>Custom tag keys. Convention: zp.* prefix for application tags.</summary>
    public static class Tags
    {
        /// <summary>Task identifier from the Host (FeedBack.CurrentTaskId or args).</summary>
        public const string TaskId = "zp.task.id";

        /// <summary>Task name from the Command Center Task entity.</summary>
        public const string TaskName = "zp.task.name";

        /// <summary>UnitOfWork or UnitItem identifier.</summary>
        public const string UnitOfWorkId = "zp.uow.id";

        /// <summary>ZennoPoster correlation id when attributable to a task.</summary>
        public const string CorrelationId = "zp.correlation_id";

        /// <summary>Project path opened in the ZennoPoster instance.</summary>
        public const string ProjectPath = "zp.project.path";

        /// <summary>Project short name.</summary>
        public const string ProjectName = "zp.project.name";

        /// <summary>Browser instance port (also set as resource attribute set in InstanceTracingBootstrap).</summary>
        public const string InstancePort = "zp.instance.port";

        /// <summary>Browser type (Chromium, Chrome, Yandex, Opera, Edge).</summary>
        public const string BrowserType = "zp.browser.type";

        /// <summary>Profile name passed into ProjectContext.SetProfile.</summary>
        public const string ProfileName = "zp.profile.name";

        /// <summary>Normalized proxy string (as fed to the instance).</summary>
        public const string Proxy = "zp.proxy";

        /// <summary>MethodAction.Id for project actions.</summary>
        public const string ActionId = "zp.action.id";

        /// <summary>MethodAction.GroupId.</summary>
        public const string ActionGroupId = "zp.action.group_id";

        /// <summary>MethodAction.Type (integer form).</summary>
        public const string ActionType = "zp.action.type";

        /// <summary>MethodAction.Name shortened to a safe length.</summary>
        public const string ActionName = "zp.action.name";

        /// <summary>MethodAction.Comment shortened to a safe length.</summary>
        public const string ActionComment = "zp.action.comment";

        /// <summary>ProjectContext.Result.Type of an executed action.</summary>
        public const string ActionResult = "zp.action.result";

        /// <summary>Browser command name (InstanceCommand.CommandName).</summary>
        public const string CommandName = "zp.command.name";

        /// <summary>Command identifier (InstanceCommand.CommandId).</summary>
        public const string CommandId = "zp.command.id";

        /// <summary>Whether the command returned an error.</summary>
        public const string CommandError = "zp.command.error";

        /// <summary>Origin of a command: local (invoked by scripts) vs remote (incoming from pipe).</summary>
        public const string CommandOrigin = "zp.command.origin";

        /// <summary>Managed thread id.</summary>
        public const string ThreadId = "thread.id";

        /// <summary>Managed thread name (nullable).</summary>
        public const string ThreadName = "thread.name";

        /// <summary>DevTools protocol method name.</summary>
        public const string CdpMethod = "cdp.method";

        /// <summary>DevTools protocol message id.</summary>
        public const string CdpId = "cdp.id";

        /// <summary>DevTools protocol session id.</summary>
        public const string CdpSessionId = "cdp.session_id";

        /// <summary>Request or page URL.</summary>
        public const string Url = "url";

        /// <summary>HTTP request method.</summary>
        public const string HttpMethod = "http.request.method";

        /// <summary>HTTP response status code.</summary>
        public const string HttpStatus = "http.response.status_code";

        /// <summary>Type of the loaded resource.</summary>
        public const string ResourceType = "zp.resource_type";

        /// <summary>Kind of wait being performed.</summary>
        public const string WaitKind = "zp.wait.kind";

        /// <summary>Number of wait iterations.</summary>
        public const string WaitIterations = "zp.wait.iterations";

        /// <summary>Error type.</summary>
        public const string ErrorType = "error.type";

        /// <summary>Error message.</summary>
        public const string ErrorMessage = "error.message";

        /// <summary>Trace identifier.</summary>
        public const string TraceId = "trace.id";

        /// <summary>Span identifier.</summary>
        public const string SpanId = "span.id";
    }

    /// <summary>Stable meter names.</summary>
    public static class Counters
    {
        /// <summary>Number of active managed instances.</summary>
        public const string BrowsersCount = "browsers.count";

        /// <summary>Active ZennoPoster execution threads.</summary>
        public const string ThreadsActive = "zp.threads_active";

        /// <summary>Queued tasks in the Command Center or ZennoPoster.</summary>
        public const string TasksQueued = "zp.tasks_queued";
    }

    /// <summary>Service resource names.</summary>
    public static class Resources
    {
        /// <summary>ZennoPoster core service.</summary>
        public const string ZennoPosterCore = "ZennoPoster.Core";

        /// <summary>ZennoPoster user interface service.</summary>
        public const string ZennoPosterUI = "ZennoPoster.UI";

        /// <summary>ProjectMaker service.</summary>
        public const string ProjectMaker = "ProjectMaker";

        /// <summary>Browser instance service.</summary>
        public const string BrowserInstance = "BrowserInstance";
    }
}
