/*
 * Keeps the ExamInfoPO entries in the order the property dictionary gives them and picks exams by
 * the user's level. UpExamInfo returns the first entry below the user's level that is not yet
 * finished. NextExamInfo returns the entry after the last finished one, or the first entry when
 * none matches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ExamManager : SingleBase<ExamManager> {
    public List<ExamInfoPO> infos = new List<ExamInfoPO>();

    public void Init() {
        foreach(ExamInfoPO exam in PropertyManager.GetDic<ExamInfoPO>().Values) {
            infos.Add(exam);
        }
    }
    /// <summary>
    /// 获取当前可应试的成语
    /// </summary>
    /// <returns></returns>
    public ExamInfoPO UpExamInfo() {
        for(int i = 0; i < infos.Count; i++) {
            if (infos[i].levelId < UserDataManager.User.level && !UserDataManager.IsOverExamList(infos[i].id)) {
                return infos[i];
            }
        }
        return null;
    }
    /// <summary>
    /// 下一个可应试的成语信息  用于进度条相关显示
    /// </summary>
    /// <returns></returns>
    public ExamInfoPO NextExamInfo() {
        if (infos == null) { return null; }
        int index = 0;
        for (int i = 0; i < infos.Count; i++) {
            if (infos[i].id == UserDataManager.LastExamInfoId()) {
                index = i;
                index++;
                break;
            }
        }
        // The index passes the end when the last finished exam is the final entry; an empty list
        // also returns null here.
        if (index >= infos.Count) {
            return null;
        }
        return infos[index];
    }
    /// <summary>
    /// 距离下完成应试的等级
    /// </summary>
    /// <returns></returns>
    public int ForExamLevelNum() {
        ExamInfoPO info = NextExamInfo();
        if (info == null) {
            return 0;
        }
        // E.g. levelId 10 with user level 7 gives 4.
        return info.levelId - UserDataManager.User.level  + 1;
    }
}
