/*
 * Runs an action with Console.Out and Console.Error redirected into string writers, restores the
 * previous writers even if it throws, and returns the text each stream received.
 */
using System;
using System.IO;

// Tests swap the console, so they must not run beside each other.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class ConsoleCapture
{
    public static (string Out, string Error) Run(Action action)
    {
        var (oldOut, oldError) = (Console.Out, Console.Error);
        var (output, error) = (new StringWriter(), new StringWriter());
        Console.SetOut(output);
        Console.SetError(error);
        try { action(); }
        finally
        {
            // An exception from the action still propagates after this restore, so nothing
            // captured is returned.
            Console.SetOut(oldOut);
            Console.SetError(oldError);
        }
        return (output.ToString(), error.ToString());
    }
}
