// Stands in for the maker's ad SDK (TeldanexAdManagr, NativeParams): banner, native, interstitial and
// cross-promotion icon calls are noted on stderr with their provider index; a video loads for half a
// second of game time, then "plays" for stub.video_seconds (2 by default) and answers with the result
// code stub.video_result (1 = watched, 2 = cancelled, other = not ready: answered on load, unplayed;
// 1 when unset); stub.adsdk_count providers.
using System;
using System.Collections;
using UnityEngine;

public class NativeParams
{
    public int offsetY;
}

public class TeldanexAdManagr : MonoBehaviour
{
    static TeldanexAdManagr _instance;

    public static TeldanexAdManagr GetInstance()
    {
        if (!_instance)
        {
            GameObject go = new GameObject("TeldanexAdManagr");
            DontDestroyOnLoad(go);
            _instance = go.AddComponent<TeldanexAdManagr>();
        }
        return _instance;
    }

    /// <summary>Called when a video starts playing.</summary>
    public Action callVideoPlay;

    static void Note(string text)
    {
        Debug.Log("[ad] " + text);
    }

    public int GetAdsdkCount()
    {
        return SdkSettings.GetInt("stub", "adsdk_count", 1);
    }

    public void SetBannerVisiable(bool visible, int sdkIndex)
    {
        Note("banner " + (visible ? "shown" : "hidden") + " (provider " + sdkIndex + ")");
    }

    public void ShowNativeAd(NativeParams param, int sdkIndex)
    {
        Note("native shown at offsetY " + param.offsetY + " (provider " + sdkIndex + ")");
    }

    public void HideNativeAd(int sdkIndex)
    {
        Note("native hidden (provider " + sdkIndex + ")");
    }

    public void ShowInterstitialAd(string placement, int sdkIndex)
    {
        Note("interstitial " + placement + " shown (provider " + sdkIndex + ")");
    }

    public void ShowTeldanexCross(int x, int y)
    {
        Note("cross icon shown at " + x + "," + y);
    }

    public void HideTeldanexCross()
    {
        Note("cross icon hidden");
    }

    public void SetSplashActivityOn(string on, int sdkIndex)
    {
        Note("splash on next start: " + on + " (provider " + sdkIndex + ")");
    }

    public void ShowRewardVideo(string placement, Action<int, string> callback, int sdkIndex)
    {
        StartCoroutine(PlayVideo("reward video", placement, callback, sdkIndex));
    }

    public void ShowInterstitialVideoAd(string placement, Action<int, string> callback, int sdkIndex)
    {
        StartCoroutine(PlayVideo("interstitial video", placement, callback, sdkIndex));
    }

    public void ShowVideoAd(string placement, Action<int, string> callback, int sdkIndex)
    {
        StartCoroutine(PlayVideo("video", placement, callback, sdkIndex));
    }

    IEnumerator PlayVideo(string kind, string placement, Action<int, string> callback, int sdkIndex)
    {
        Note(kind + " " + placement + " asked (provider " + sdkIndex + ")");
        // Only an unset key plays to the end; a value that is no number reads as 0, not ready.
        int result;
        int.TryParse(SdkSettings.Get("stub", "video_result", "1"), out result);
        yield return new WaitForSeconds(0.5f);
        if (result == 1 || result == 2)
        {
            Note(kind + " " + placement + " playing (provider " + sdkIndex + ")");
            if (callVideoPlay != null)
            {
                callVideoPlay();
            }
            yield return new WaitForSeconds(SdkSettings.GetFloat("stub", "video_seconds", 2f));
        }
        string desc = result == 1 ? "播放完成" : result == 2 ? "用户取消" : "广告加载失败";
        Note(kind + " ended: " + result + " " + desc);
        callback(result, desc);
    }
}
