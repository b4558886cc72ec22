/*
 * Returns the level row keyed by the user's current level, and falls back to a random row from the
 * full list when no row has that key.
 */
using System.Collections.Generic;

public class IdiomLevelManager : SingleBase<IdiomLevelManager>
{
    public List<LevelInfoPO> infos = new List<LevelInfoPO>();

    public void Init()
    {
        foreach (LevelInfoPO po in PropertyManager.GetDic<LevelInfoPO>().Values)
        {
            infos.Add(po);
        }
    }

    public LevelInfoPO CurLevelInfo()
    {
        LevelInfoPO po = PropertyManager.GetValue<LevelInfoPO>(UserDataManager.User.level);
        if (po == null)
        {
            po = infos[BXRandomUtil.Range(0, infos.Count - 1)];
        }
        return po;
    }
}
