/*
 * Runs a tracing demo: for each command-line argument it starts a task-attempt span with a nested
 * instance-command span, then a span on a source outside the well-known list. The listener prints
 * each stopped span with its tags, but only for sources named in TracingNames.Sources.All.
 */
using System;
using System.Diagnostics;
using System.Linq;
using CyneRex.Tracing;

using var listener = new ActivityListener
{
    ShouldListenTo = s => TracingNames.Sources.All.Contains(s.Name),
    Sample = (ref ActivityCreationOptions<ActivityContext> _) => ActivitySamplingResult.AllData,
    ActivityStopped = a => Console.WriteLine(
        $"{a.Source.Name} {a.OperationName} {string.Join(" ", a.TagObjects.Select(t => $"{t.Key}={t.Value}"))}"),
};
// Registration must come before any StartActivity, since a source with no listener returns null
// and the ?. calls then skip the tags.
ActivitySource.AddActivityListener(listener);

using var host = new ActivitySource(TracingNames.Sources.Host);
using var instance = new ActivitySource(TracingNames.Sources.BrowserInstance);
using var other = new ActivitySource("Example.NotWellKnown");

foreach (var taskId in args)
{
    // The instance span starts while the host span is current, so it becomes its child; it is
    // disposed first, so its line prints before the host's.
    using (host.StartActivity(TracingNames.Spans.TaskAttempt)?.SetTag(TracingNames.Tags.TaskId, taskId))
    using (instance.StartActivity(TracingNames.Spans.InstanceCommand)
        ?.SetTag(TracingNames.Tags.CommandName, TracingNames.Commands.SetInstanceTracing))
    {
    }
    other.StartActivity("other.span")?.Stop();
}
