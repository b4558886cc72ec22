/*
 * Picks online-time rewards from the OnlineInfoPO rows by comparing each row's onlineTime with the
 * user's accumulated online time and with the set of claimed reward ids.
 */
using System.Collections.Generic;

public class OnlineRewardManager : SingleBase<OnlineRewardManager>
{
    public List<OnlineInfoPO> infos = new List<OnlineInfoPO>();

    public void Init()
    {
        foreach (OnlineInfoPO po in PropertyManager.GetDic<OnlineInfoPO>().Values)
        {
            infos.Add(po);
        }
    }

    //获取当前奖励配置
    public OnlineInfoPO GetCurRewardInfo()
    {
        OnlineInfoPO info = null;
        OnlineInfoPO nextInfo = null;
        int time = UserDataManager.OnlineRewardTime();
        // Scans in list order: reached but claimed rows are skipped, the first reached unclaimed
        // row wins, and the first unreached row ends the scan as the next target. With times 60,
        // 300 and 600, online time 400 and the 60 reward claimed, it returns 300, or 600 if 300 is
        // claimed as well.
        for (int i = 0; i < infos.Count; i++)
        {
            OnlineInfoPO po = infos[i];

            if (po.onlineTime <= time)
            {
                if (UserDataManager.IsGetOnlineReward(po.id))
                {
                    continue;
                }
                info = po;
                break;
            }
            else
            {
                nextInfo = po;
                break;
            }
        }
        if (info != null)
        {
            return info;
        }
        return nextInfo;
    }

    //是否领奖
    public bool IsGetReward()
    {
        int time = UserDataManager.OnlineRewardTime();
        for (int i = 0; i < infos.Count; i++)
        {
            OnlineInfoPO po = infos[i];
            if (po.onlineTime <= time && !UserDataManager.IsGetOnlineReward(po.id))
            {
                return true;
            }
        }
        return false;
    }
}
