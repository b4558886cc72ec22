// Stands in for the utilities of the maker's library (BXFramework): random, date, md5, base64 and
// timing log helpers.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;

public static class BXRandomUtil
{
    /// <summary>A random int from min to max, both included.</summary>
    public static int Range(int min, int max)
    {
        return UnityEngine.Random.Range(min, max + 1);
    }
}

public static class BXDateUtil
{
    /// <summary>Milliseconds since 1970 (UTC) of the game clock.</summary>
    public static long CurrentMs()
    {
        return new DateTimeOffset(UnityEngine.Engine.Now).ToUnixTimeMilliseconds();
    }

    public static long CurrentUnixMs()
    {
        return CurrentMs();
    }
}

public static class BXMD5Util
{
    /// <summary>The 32-digit hex md5 of the UTF-8 text, in upper case when asked.</summary>
    public static string GetMD5(string text, bool upperCase)
    {
        byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(text));
        string hex = Convert.ToHexString(hash);
        return upperCase ? hex : hex.ToLowerInvariant();
    }
}

public static class BXBase64Util
{
    public static string Base64Encode(string text)
    {
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
    }

    public static string Base64Decode(string data)
    {
        return Encoding.UTF8.GetString(Convert.FromBase64String(data));
    }
}

public enum EDebugTag
{
    LOADING
}

public static class BXDebugUtil
{
    static readonly Dictionary<EDebugTag, Stopwatch> _watches = new Dictionary<EDebugTag, Stopwatch>();

    public static void StartCacheTime(EDebugTag tag)
    {
        _watches[tag] = Stopwatch.StartNew();
    }

    /// <summary>Logs the real time since StartCacheTime of the tag.</summary>
    public static void EndCacheTime(string text, EDebugTag tag)
    {
        if (_watches.TryGetValue(tag, out Stopwatch watch))
        {
            UnityEngine.Debug.Log("[" + tag + "] " + text + ": " + watch.ElapsedMilliseconds + " ms");
        }
    }
}
