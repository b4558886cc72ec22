using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the start command (the host program) in its own process with a data folder and player commands.
/// </summary>
public static class GameRun
{
    public static string NewData()
    {
        string dir = Path.Combine(Path.GetTempPath(), "idiom-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// A data folder with a save at that level (0: none) and tutorial step (8: done), and the settings given.
    /// </summary>
    public static string Saved(int level, int step = 8, string settings = null)
    {
        string data = NewData();
        if (level > 0)
            File.WriteAllText(Path.Combine(data, "prefs.json"), "{\"UserData\":\"{\\\"level\\\":" + level
                + "}\",\"TutorialData\":\"{\\\"level\\\":" + step + ",\\\"money\\\":5000}\"}");
        if (settings != null)
            File.WriteAllText(Path.Combine(data, "settings.json"), settings);
        return data;
    }

    /// <summary>Standard error of the last Play (Debug.Log, the stand-ins' notes).</summary>
    public static string Log;

    public static string Play(string data, params string[] commands)
    {
        var info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Host.dll") + "\" --data \"" + data + "\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        using Process process = Process.Start(info);
        var log = new System.Text.StringBuilder();
        process.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
        process.BeginErrorReadLine();
        process.StandardInput.WriteLine(string.Join("\n", commands));
        process.StandardInput.WriteLine("quit");
        process.StandardInput.Close();
        string output = process.StandardOutput.ReadToEnd();
        Assert.True(process.WaitForExit(120000), "the game did not stop");
        process.WaitForExit();
        Log = log.ToString();
        return output;
    }
}

// A player who looks before tapping: the candidate tiles are shuffled, so a word is found on screen first.
public class GamePlayer : IDisposable
{
    readonly Process _p;
    readonly System.Text.StringBuilder _log = new System.Text.StringBuilder();

    /// <summary>Standard error so far; all of it once disposed.</summary>
    public string Log { get { lock (_log) return _log.ToString(); } }

    public GamePlayer(params string[] commands) : this(GameRun.NewData(), commands) { }

    // Plays on the given data folder (a second start of the same save).
    public GamePlayer(string data, string[] commands)
    {
        _p = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Host.dll") + "\" --data \"" + data + "\"")
        { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true });
        _p.ErrorDataReceived += (s, e) => { lock (_log) _log.AppendLine(e.Data); };
        _p.BeginErrorReadLine();
        Do(commands);
    }

    public string Do(params string[] commands)
    {
        _p.StandardInput.WriteLine(string.Join("\n", commands) + "\nseen");
        string all = "", line;
        while ((line = _p.StandardOutput.ReadLine()) != null && line != "unknown command: seen")
            all += line + "\n";
        return all;
    }

    public void Pick(params string[] words)
    {
        foreach (string w in words)
            Do("click Battle/answerList/" + Regex.Match(Do("dump"), @"answerList/(\d+)/word: " + w).Groups[1].Value);
    }

    public void Dispose()
    {
        _p.StandardInput.WriteLine("quit");
        _p.WaitForExit(60000);
        _p.WaitForExit();
    }
}

