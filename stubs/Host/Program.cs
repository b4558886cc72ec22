// The start command: `dotnet run --project stubs/Host -- [--data DIR]`, then one player command a line on stdin.
using System;

internal static class Program
{
    public static void Main(string[] args)
    {
        string dataDir = "save";
        for (int i = 0; i + 1 < args.Length; i++)
            if (args[i] == "--data")
                dataDir = args[i + 1];

        HostCommands.Start(dataDir);
        string line;
        while (!HostCommands.Done && (line = Console.ReadLine()) != null)
        {
            string output = HostCommands.Run(line);
            if (output.Length > 0)
                Console.WriteLine(output.TrimEnd('\n'));
        }
        // A phone app goes to the background before it is closed.
        UnityEngine.Engine.Pause(true);
    }
}
