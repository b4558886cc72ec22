// The host's part of Unity: starts the launcher as the first scene would, runs frames and carries out a player's commands.
using System;
using System.Globalization;
using FairyGUI;
using UnityEngine;

public static class HostCommands
{
    // Set by `quit` or by the game calling Application.Quit.
    public static bool Done => quit || Engine.QuitRequested;

    static bool quit;

    public static void Start(string dataDir)
    {
        quit = false;
        Engine.Reset(dataDir);
        new GameObject("Launcher").AddComponent<Launcher>();
        // Only five start-up frames run here; after that, a frame advances only when a command
        // runs, where Unity keeps running frames on its own.
        for (int i = 0; i < 5; i++)
            Engine.Frame();
    }

    // Runs one command line and then one frame; returns what the command prints.
    public static string Run(string line)
    {
        line = line.Trim();
        if (line.Length == 0 || line.StartsWith("#"))
            return "";
        int space = line.IndexOf(' ');
        string command = space < 0 ? line : line.Substring(0, space);
        string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
        string output = "";
        switch (command)
        {
            case "click":
                if (!UIDriver.Click(rest))
                    output = "not found: " + rest;
                break;
            case "input":
                int split = rest.IndexOf(' ');
                string path = split < 0 ? rest : rest.Substring(0, split);
                string text = split < 0 ? "" : rest.Substring(split + 1).Replace("\\n", "\n");
                if (!UIDriver.Input(path, text))
                    output = "not found: " + path;
                break;
            case "key":
                if (Enum.TryParse(rest, true, out KeyCode key) && Enum.IsDefined(typeof(KeyCode), key))
                    Engine.PressKey(key);
                else
                    output = "unknown key: " + rest;
                break;
            case "pause":
                Engine.Pause(true);
                break;
            case "resume":
                Engine.Pause(false);
                break;
            case "wait":
                if (float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                    Engine.Run(seconds);
                else
                    output = "bad seconds: " + rest;
                break;
            case "dump":
                output = UIDriver.Dump();
                break;
            case "quit":
                quit = true;
                return "";
            default:
                return "unknown command: " + command;
        }
        Engine.Frame();
        return output;
    }
}
