/*
 * Console startup that passes the command-line arguments unchanged to ConsoleEntryPoint.Run.
 */
namespace OnlineScan.Console
{
#region

using System;

#endregion

internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        OnlineScan.DI.EntryPoints.ConsoleEntryPoint.Run(args);
    }
}
}
