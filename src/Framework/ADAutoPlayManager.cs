using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Chooses the kind of each auto-played video: the online list AUTO_CONSUME_LIST (e.g. "0,1,2") is walked
/// in turn, 0 and 1 being a reward video on that provider and anything else an interstitial video.
/// Once GetAutoPlayAwardADMax reward videos have played, only interstitial videos are chosen.
/// </summary>
public class ADAutoPlayManager : SingleBase<ADAutoPlayManager>
{
    private const int INTERSTITIAL_VIDEO = 2;

    private readonly List<int> _consumeList = new List<int> { 0 };
    private int _next = 0;
    private int _awardPlayCount = 0;

    public void SetAutoConsumeList()
    {
        List<int> list = new List<int>();
        foreach (string item in SingleBase<OnlineParamManager>.Instance().GetAutoConsumeList().Split(','))
        {
            int type;
            if (int.TryParse(item.Trim(), out type))
            {
                list.Add(type);
            }
        }
        if (list.Count > 0)
        {
            _consumeList.Clear();
            _consumeList.AddRange(list);
            _next = 0;
        }
        Debug.Log("AUTO_CONSUME_LIST:" + string.Join(",", _consumeList));
    }

    public int GetAutoPlayType()
    {
        if (_awardPlayCount >= SingleBase<OnlineParamManager>.Instance().GetAutoPlayAwardADMax())
        {
            return INTERSTITIAL_VIDEO;
        }
        int type = _consumeList[_next % _consumeList.Count];
        _next++;
        return type;
    }

    public void PlayAwardVideo()
    {
        _awardPlayCount++;
    }
}
