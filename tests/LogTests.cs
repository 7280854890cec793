/*
 * Checks the exact text Log writes for events, warnings and errors by running the calls inside
 * ConsoleCapture.Run and comparing what reached the output and error streams.
 */
using System;
using AuraToolkit;
using Xunit;
using static ConsoleCapture;

public class LogTests
{
    static readonly string NL = Environment.NewLine;

    [Fact]
    public void EventWritesItsPrefixOrTheEventTagUnlessDisabled()
    {
        var (output, _) = Run(() =>
        {
            Log.Event("hello", true, "Net");
            Log.Event("plain");
            Log.Event("hidden", false);
        });
        // The false flag drops the third call entirely, and a call with no tag falls back to
        // Event, so only two lines appear.
        Assert.Equal($"[Net]: hello{NL}[Event]: plain{NL}", output);
    }

    [Fact]
    public void WarningHonoursItsFlag()
    {
        var (_, error) = Run(() =>
        {
            Log.Warning("shown", true);
            Log.Warning("hidden", false);
        });
        Assert.Equal("[Warning]: shown" + NL, error);
    }

    [Fact]
    public void ErrorsReachTheErrorStream()
    {
        var (_, error) = Run(() =>
        {
            Log.Error();
            Log.Error(new InvalidOperationException("boom"));
        });
        Assert.Equal($"[ERROR]: Unmanaged game state reported!{NL}[EXCEPTION]: boom{NL}", error);
    }
}
