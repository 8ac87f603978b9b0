/*
 * Uses reflection to check the constant groups in TracingNames. A listener filtering on
 * Sources.All must hear each declared source once and reject an unlisted one. Span names must
 * match a lowercase dotted pattern, and every group must be non-empty with no repeated values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace CyneRex.Tracing.Tests;

public class TracingNamesTests
{
    /// <summary>
    /// IsLiteral keeps only const fields, so static readonly members such as All are left out; the
    /// cast assumes every const is a string.
    /// </summary>
    private static List<string> Constants(Type group) =>
        group.GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => f.IsLiteral)
            .Select(f => (string)f.GetRawConstantValue()!)
            .ToList();

    [Fact]
    public void ListenerOnAllHearsEverySourceAndNoOther()
    {
        var heard = new List<string>();
        using var listener = new ActivityListener
        {
            ShouldListenTo = s => TracingNames.Sources.All.Contains(s.Name),
            Sample = (ref ActivityCreationOptions<ActivityContext> _) => ActivitySamplingResult.AllData,
            ActivityStopped = a => heard.Add(a.Source.Name),
        };
        ActivitySource.AddActivityListener(listener);

        var names = Constants(typeof(TracingNames.Sources));
        // The extra unlisted name checks that the filter rejects sources outside All.
        foreach (var name in names.Append("CyneRex.Tests.Other"))
        {
            using var source = new ActivitySource(name);
            source.StartActivity(TracingNames.Spans.Action)?.Stop();
        }

        // Both comparisons keep order, so heard and All must follow the order Constants returns.
        Assert.Equal(names, heard);
        Assert.Equal(names, TracingNames.Sources.All);
    }

    [Fact]
    public void SpanNamesAreLowerCaseAndDotSeparated()
    {
        // For example, "a.b_c" matches, while "A.b", "a..b" and "1a" do not.
        var pattern = new Regex("^[a-z][a-z0-9_]*(\\.[a-z][a-z0-9_]*)*$");
        Assert.All(Constants(typeof(TracingNames.Spans)), name => Assert.Matches(pattern, name));
    }

    [Theory]
    [InlineData(typeof(TracingNames.Sources))]
    [InlineData(typeof(TracingNames.Commands))]
    [InlineData(typeof(TracingNames.Spans))]
    [InlineData(typeof(TracingNames.Tags))]
    [InlineData(typeof(TracingNames.Counters))]
    [InlineData(typeof(TracingNames.Resources))]
    public void NamesWithinAGroupAreDistinct(Type group)
    {
        var names = Constants(group);
        Assert.NotEmpty(names);
        // Distinct shrinks the count only on a repeat: ["a","b","a"] gives 2 against 3, so the
        // test fails.
        Assert.Equal(names.Count, names.Distinct().Count());
    }
}
