using System.Collections.Generic;

// Rows of the config tables in Resources Config/<class name>.json (see PropertyManager).

/// <summary>
/// A window: its FUIWindowId, its view's item name, and its ad rule: 1 show, 0 hide, -1 no rule.
/// </summary>
public class UIWindowPO
{
    public int id;
    public string name;
    public int bannerType;
    public int nativeType;
}

/// <summary>
/// A hero: reached after finishing level levelId (and passing that exam). resId is its Spine effect;
/// its bubble shows one of speakData for time ticks, every interval ticks.
/// </summary>
public class HeroInfoPO
{
    public int id;
    public string name;
    public int levelId;
    public int resId;
    public float time;
    public float interval;
    public List<string> speakData = new List<string>();
}

/// <summary>
/// A school building, built after finishing level levelId; path is its picture in the 主界面 package.
/// </summary>
public class HouseInfoPO
{
    public int id;
    public string name;
    public int levelId;
    public string path;
}

/// <summary>
/// A teacher, invited after finishing level levelId; icon is its picture in the 主界面 package.
/// </summary>
public class TeacherInfoPO
{
    public int id;
    public string name;
    public int levelId;
    public string icon;
    public int resId;
    public float time;
    public float interval;
    public List<string> speakData = new List<string>();
}

/// <summary>
/// An exam, open after finishing level levelId; its test is the level file levelDataId.
/// </summary>
public class ExamInfoPO
{
    public int id;
    public string name;
    public int levelId;
    public int levelDataId;
}

/// <summary>
/// The level played as level id: the level file levelDataId.
/// </summary>
public class LevelInfoPO
{
    public int id;
    public int levelDataId;
}

/// <summary>
/// An online reward, due after onlineTime seconds of play.
/// </summary>
public class OnlineInfoPO
{
    public int id;
    public int onlineTime;
}
