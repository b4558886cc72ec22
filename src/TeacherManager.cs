/*
 * Holds every TeacherInfoPO row and answers teacher lookups from the saved user data. It finds the
 * current teacher by the last stored id, the first teacher unlocked by level but not yet owned,
 * all owned teachers, and the teacher after the current one in list order. It also gives the
 * number of levels left until that next teacher unlocks.
 */
using System.Collections.Generic;
public class TeacherManager : SingleBase<TeacherManager>
{
    public List<TeacherInfoPO> infos = new List<TeacherInfoPO>();

    public void Init()
    {
        foreach (TeacherInfoPO po in PropertyManager.GetDic<TeacherInfoPO>().Values)
        {
            infos.Add(po);
        }
    }

    //当前老师
    public TeacherInfoPO CurTeacherInfo()
    {
        for (int i = 0; i < infos.Count; i++)
        {
            if (infos[i].id == UserDataManager.LastTeacherInfoId())
            {
                return infos[i];
            }
        }
        return null;
    }

    //最上老师
    public TeacherInfoPO UpTeacherInfo()
    {
        for (int i = 0; i < infos.Count; i++)
        {
            if (infos[i].levelId < UserDataManager.User.level && !UserDataManager.IsOverTeacherList(infos[i].id))
            {
                return infos[i];
            }
        }
        return null;
    }

    //拥有的老师
    public List<TeacherInfoPO> HaveTeacherInfos()
    {
        List<TeacherInfoPO> list = new List<TeacherInfoPO>();

        for (int i = 0; i < infos.Count; i++)
        {
            if (UserDataManager.IsOverTeacherList(infos[i].id))
            {
                list.Add(infos[i]);
            }
        }
        return list;
    }

    //下一个老师
    public TeacherInfoPO NextTeacherInfo()
    {
        if (infos == null)
        {
            return null;
        }
        // If the last teacher id is not found, index stays 0 and the first teacher is returned;
        // after the final entry the result is null.
        int index = 0;
        for (int i = 0; i < infos.Count; i++)
        {
            if (infos[i].id == UserDataManager.LastTeacherInfoId())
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

    public int ForTeacherLevelNum()
    {
        TeacherInfoPO po = NextTeacherInfo();
        if (po == null)
        {
            return 0;
        }
        // The count includes the current level: a next teacher at level 10 with the user on level
        // 7 gives 4.
        return po.levelId - UserDataManager.User.level + 1;
    }
}
