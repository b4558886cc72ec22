/*
 * Keeps every HeroInfoPO row from PropertyManager in a list and answers two lookups against the
 * saved user data: the hero whose id matches the last stored hero id, and the first listed hero
 * that the user's level has unlocked and that is not yet in the owned list.
 */
using System.Collections.Generic;
public class HeroManager : SingleBase<HeroManager>
{
    public List<HeroInfoPO> infos = new List<HeroInfoPO>();

    public void Init()
    {
        foreach (HeroInfoPO po in PropertyManager.GetDic<HeroInfoPO>().Values)
        {
            infos.Add(po);
        }
    }

    //当前英雄
    public HeroInfoPO CurHeroInfo()
    {
        for (int i = 0; i < infos.Count; i++)
        {
            if (infos[i].id == UserDataManager.LastHeroInfoId())
            {
                return infos[i];
            }
        }
        return null;
    }

    //最上英雄
    public HeroInfoPO UpHeroInfo()
    {
        for (int i = 0; i < infos.Count; i++)
        {
            if (infos[i].levelId < UserDataManager.User.level && !UserDataManager.IsOverHeroList(infos[i].id))
            {
                return infos[i];
            }
        }
        return null;
    }
}
