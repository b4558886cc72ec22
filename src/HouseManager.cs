/*
 * Keeps every HouseInfoPO row in a list and derives houses from the saved user data: the current
 * house by its last stored id, the first house unlocked by level but not yet owned, and the house
 * after the current one in list order. ForHouseLevelNum turns the next house's unlock level into a
 * count of levels still to go.
 */
using System.Collections.Generic;
public class HouseManager : SingleBase<HouseManager>
{
    public List<HouseInfoPO> infos = new List<HouseInfoPO>();

    public void Init()
    {
        foreach (HouseInfoPO po in PropertyManager.GetDic<HouseInfoPO>().Values)
        {
            infos.Add(po);
        }
    }

    //当前房屋
    public HouseInfoPO CurHouseInfo()
    {
        for (int i = 0; i < infos.Count; i++)
        {
            if (infos[i].id == UserDataManager.LastHouseInfoId())
            {
                return infos[i];
            }
        }
        return null;
    }

    //最上房屋
    public HouseInfoPO UpHouseInfo()
    {
        for (int i = 0; i < infos.Count; i++)
        {
            if (infos[i].levelId < UserDataManager.User.level && !UserDataManager.IsOverHouseList(infos[i].id))
            {
                return infos[i];
            }
        }
        return null;
    }

    //下一个
    public HouseInfoPO NextHouseInfo()
    {
        if (infos == null)
        {
            return null;
        }
        // If the last house id is not in the list, index stays 0 and the first house is returned;
        // if it is the final entry, index equals Count and null follows.
        int index = 0;
        for (int i = 0; i < infos.Count; i++)
        {
            if (infos[i].id == UserDataManager.LastHouseInfoId())
            {
                index = i;
                index++;
                break;
            }
        }

        if (index >= infos.Count)
        {
            return null;
        }

        return infos[index];
    }

    public int ForHouseLevelNum()
    {
        HouseInfoPO po = NextHouseInfo();
        if (po == null)
        {
            return 0;
        }
        // The count includes the current level: a next house unlocking at level 10 with the user
        // on level 7 gives 4.
        return po.levelId - UserDataManager.User.level + 1;
    }
}
