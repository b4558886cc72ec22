using System.Collections.Generic;

/// <summary>
/// Rotation of ad providers: one provider index per ad type, moved on after each use while the loop is on.
/// </summary>
public class VivoLoopAdUtils
{
    public enum AdType
    {
        banner,
        native,
        insert,
        awardVideo,
        normalVideo,
    }

    // The loop between providers opens from this level on.
    public const int OPEN_LOOP_LEVEL = 3;

    private static VivoLoopAdUtils _instance;

    public static VivoLoopAdUtils Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new VivoLoopAdUtils();
            }
            return _instance;
        }
    }

    private readonly Dictionary<AdType, int> _index = new Dictionary<AdType, int>();
    private bool _openLoop = false;

    public void SetOpenLoopAd(int level)
    {
        bool open = level >= OPEN_LOOP_LEVEL;
        if (!open)
        {
            _index.Clear();
        }
        _openLoop = open;
    }

    public bool IsOpenLoopAd()
    {
        return _openLoop;
    }

    public int GetAdSdkIndex(AdType type)
    {
        int index;
        _index.TryGetValue(type, out index);
        return index < TeldanexAdManagr.GetInstance().GetAdsdkCount() ? index : 0;
    }

    public void AddAdSdkIndex(AdType type)
    {
        if (!_openLoop)
        {
            return;
        }
        int count = TeldanexAdManagr.GetInstance().GetAdsdkCount();
        _index[type] = count > 0 ? (GetAdSdkIndex(type) + 1) % count : 0;
    }

    /// <summary>
    /// Native ads come from the first provider only; on another provider's turn a banner stands in.
    /// </summary>
    public bool isBeShowNative()
    {
        return GetAdSdkIndex(AdType.native) == 0;
    }
}
