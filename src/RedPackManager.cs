/*
 * Keeps the client-side red packet state: the player's money mirrored from
 * TeldanexRedPacketManager, one-shot popup flags, daily click counters, the level pages whose red
 * packet has been taken, and a container count. Init must run first. It creates the money holder
 * and starts a coroutine that waits for the remote user and copies its amount. It also subscribes
 * to user refresh notifications and loads three saved records from PlayerPrefs. Opening a packet
 * goes through TeldanexRedPacketManager; on success it refreshes the money and can open a details
 * popup.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Json;

public class RedPackManager : SingleBase<RedPackManager>
{


    /// <summary>
    /// Null until Init creates it; the static Data property and the money methods dereference it.
    /// </summary>
    RedPacketData _data;

    private RedClickBtnData _clickBtnData;

    public enum GameRedPacket
    {
        family = 1,
        world = 2,
        kinGroup = 3,
        newPeople = 4,
        level =5
    }

    public static RedPacketData Data
    {
        get
        {
            return SingleBase<RedPackManager>.Instance()._data;
            
        }
    }

    public void Init()
    {
        _data = new RedPacketData();


        SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(CheckLoginRedService());

        NotificationCenter.DefaultCenter().AddObserver(this, NotifRefreshUser, "redpack_NOTIF_REFRESH_USER");


        _containerData = DataRead<GameRedContainerData>();
        _redContainerCount = _containerData.redContainerCount;

        _redCompleteLevel = DataRead<RedCompleteLevel>();

        _clickBtnData= DataRead<RedClickBtnData>();
    }

    /// <summary>
    /// Daily reset: re-arms the one-shot activity popup and zeroes all three click counters, saving
    /// them at once.
    /// </summary>
    public void EveryDayOnce()
    {
        _isPopupActivityInf = true;

        _clickBtnData.clickNum = 0;
        _clickBtnData.awardNum = 0;
        _clickBtnData.curclickNum = 0;
        DataSave(_clickBtnData);

    }

    /// <summary>
    /// Looks up yesterday's entry in the user's clockin bank map, keyed by a yyyy-MM-dd date
    /// string. Returns 0 when any object on the path is null or the date is absent; a found value
    /// is read with int.Parse.
    /// </summary>
    public int CanYesterdayBankMoney()
    {
        int number = 0;

        if (TeldanexRedPacketManager.Instance != null && TeldanexRedPacketManager.Instance.User != null && TeldanexRedPacketManager.Instance.User.clockin!=null&& TeldanexRedPacketManager.Instance.User.clockin.bank!=null)
        {
            DateTime dateTime = TeldanexManager.Instance.GetYesterdayTime();//获取昨天时间

            string dateStr = dateTime.ToString("yyyy-MM-dd");

            string value = "0";
            if (TeldanexRedPacketManager.Instance.User.clockin.bank.TryGetValue(dateStr, out value))
            {
                number = int.Parse(value);
            }
        }
        return number;
    }

    /// <summary>
    /// Same lookup as CanYesterdayBankMoney, but for the service's current date.
    /// </summary>
    public int GetBankMoney()
    {
        int number = 0;

        

        if (TeldanexRedPacketManager.Instance != null && TeldanexRedPacketManager.Instance.User != null && TeldanexRedPacketManager.Instance.User.clockin != null && TeldanexRedPacketManager.Instance.User.clockin.bank != null)
        {
            DateTime dateTime = TeldanexManager.Instance.GetServiceTime();

            string dateStr = dateTime.ToString("yyyy-MM-dd");

            string value = "0";
            if (TeldanexRedPacketManager.Instance.User.clockin.bank.TryGetValue(dateStr, out value))
            {
                number = int.Parse(value);
            }
        }
        return number;

    }

    /// <summary>
    /// Returns yesterday's date string only when bank data exists, otherwise an empty string.
    /// </summary>
    public string GetBankData()
    {
        string value = "";

        if (TeldanexRedPacketManager.Instance != null && TeldanexRedPacketManager.Instance.User != null && TeldanexRedPacketManager.Instance.User.clockin != null && TeldanexRedPacketManager.Instance.User.clockin.bank != null)
        {
            value = TeldanexManager.Instance.GetYesterdayTime().ToString("yyyy-MM-dd");
        }

        return value;
    }

    private bool _isPopupActivityInf;

    /// <summary>
    /// Read-once flag: it returns the pending value and clears it, so after EveryDayOnce re-arms it
    /// only the first call sees true. The shield and red packet checks come first, and when either
    /// fails the flag is left untouched for a later call.
    /// </summary>
    public bool IsPopupActivity()
    {
        if (Global.IsShieldHBao)
        {
            return false;
        }

        if (!OnlineParamManager.Instance().IsOpenRedPacket())
        {
            
            return false;
        }

        bool temp = _isPopupActivityInf;
        _isPopupActivityInf = false;
        return temp;
           
    }

    /// <summary>
    /// Uses static constants, not online parameters: with start S and loop L, it is true at levels
    /// S, S+L, S+2L and so on.
    /// </summary>
    public static bool IsForeLevelRedPacketVideo()
    {
        if (UserDataManager.User.level >= ConstantsInfoStatic.LevelRedPacketVideoStart && 
            (UserDataManager.User.level- ConstantsInfoStatic.LevelRedPacketVideoStart) % ConstantsInfoStatic.LevelRedPacketVideoLoop == 0)
        {

            return true;
        }
        return false;
    }


    private bool isAutoPopup=false;

    /// <summary>
    /// Offers the withdraw popup at most once per manager instance. The first time CanTixian is
    /// true the flag is set, and every later call returns false.
    /// </summary>
    public bool IsAutoOpenTixian()
    {
        if(isAutoPopup)
        {
            return false;
        }

        if(CanTixian())
        {

            isAutoPopup = true;
            return true;
        }
        return false;
    }


    /// <summary>
    /// True only when the remote manager exists and none of its withdraw records has order_status
    /// SUCCESS; a missing manager gives false.
    /// </summary>
    public bool FirstTiXian()
    {
        if (TeldanexRedPacketManager.Instance != null)
        {

            for (int i = 0; i < TeldanexRedPacketManager.Instance.WthdrawRecord.Count; i++)
            {
                if (TeldanexRedPacketManager.Instance.WthdrawRecord[i].order_status.Equals("SUCCESS"))
                {
                    return false;
                }
            }
            return true;
        }

        return false;
    }

    /// <summary>
    /// Works in two stages. Any successful withdrawal ends eligibility; otherwise the player is
    /// eligible if the mirrored balance reaches at least one option's money. For example, allMoney
    /// 3000 with options 5000 and 3000 returns true on the second option. A missing manager skips
    /// the first stage and then returns false.
    /// </summary>
    public bool CanTixian()
    {

        if (TeldanexRedPacketManager.Instance != null)
        {

            for (int i = 0; i < TeldanexRedPacketManager.Instance.WthdrawRecord.Count; i++)
            {
                if (TeldanexRedPacketManager.Instance.WthdrawRecord[i].order_status.Equals("SUCCESS"))
                {
                    return false;
                }
            }
        }

        if (TeldanexRedPacketManager.Instance != null && TeldanexRedPacketManager.Instance.WithdrawListData != null)
        {
            for (int i = 0; i < TeldanexRedPacketManager.Instance.WithdrawListData.Length; i++)
            {

                int num= int.Parse(TeldanexRedPacketManager.Instance.WithdrawListData[i].money);

                

                if (Data.allMoney >= num)
                {

                    return true;
                }

            }
        }

        return false;
    }

    void NotifRefreshUser(Notification notif)
    {
        _data.allMoney = TeldanexRedPacketManager.Instance.User.amount;
    }

    /// <summary>
    /// Polls every 0.4 seconds with no timeout until the remote user exists, then sets allMoney
    /// once; later changes arrive through NotifRefreshUser or UpdateMoney.
    /// </summary>
    IEnumerator CheckLoginRedService()
    {
        while (true)
        {
            if (TeldanexRedPacketManager.Instance != null && TeldanexRedPacketManager.Instance.User != null)
            {
                break;
            }

            yield return new WaitForSeconds(0.4f);
        }
        _data.allMoney = TeldanexRedPacketManager.Instance.User.amount;
    }




    /// <summary>
    /// Packs type, openSuccess, cancel and user into an ArrayList in that positional order and
    /// passes it to the GuoguanhongbaoUI popup.
    /// </summary>
    public void ShowRedPacket(RedPackManager.GameRedPacket type,Action openSuccess=null,Action cancel = null, int user = -1)
    {
        ArrayList par = new ArrayList();
        par.Add(type);
        par.Add(openSuccess);
        par.Add(cancel);
        par.Add(user);

        FUIPopupManager.Show(FUIWindowId.GuoguanhongbaoUI, par);
 
        return;

    }

    /// <summary>
    /// 打开红包，通过红包类型
    /// </summary>
    /// <param name="redtype"></param>
    /// <param name="callBack"></param>
    public void OpenRedPacket(TeldanexRedPacketManager.RedPacketType redtype, Action callBack, bool isShowDetails = true, bool isGoodluck = false)
    {

        // Shows a wait indicator until the remote reply arrives. A reply type of 1 means success:
        // money is refreshed and redamount is parsed as an integer. The details popup and the
        // allmoney notification follow only when isShowDetails is set, and callBack runs last. Any
        // other type shows desc as a tip, and callBack is not called.
        UIUtils.ShowWaitControl();

        TeldanexRedPacketManager.Instance.OpenRedPacket(redtype, 1, 0, (type, desc, respose) =>
        {
            UIUtils.HideWaitControl();

            if (type == 1)
            {
                SingleBase<RedPackManager>.Instance().UpdateMoney();
                


                int money = int.Parse(respose.redamount);

                if (isShowDetails)
                {
                    ShowDetails(respose.redpacketid, redtype,money,isGoodluck);
                    NotificationCenter.DefaultCenter().PostNotification("UI_SET_RAD_ALLMONEY");

                }
                callBack();
               
            }
            else
            {
                UIUtils.ShowAutoTip(desc);
            }
        });
    }

    private RedCompleteLevel _redCompleteLevel;

    /// <summary>
    /// Records that a level's page has had its red packet. The level's set is created on first use,
    /// and PlayerPrefs is written only when the page is new, so a repeat call saves nothing.
    /// </summary>
    public void CompleteLevelRedPage(int level,int page)
    {


        HashSet<int> list;

        if (!_redCompleteLevel.data.TryGetValue(level, out list))
        {
            list = new HashSet<int>();
            _redCompleteLevel.data.Add(level, list);

        }

        if (!list.Contains(page))
        {
            list.Add(page);
            DataSave(_redCompleteLevel);
        }
        

    }

    /// <summary>
    /// Read-only counterpart of CompleteLevelRedPage: false when the level has no set or the page
    /// is absent.
    /// </summary>
    public bool isCompleteRedLevelPage(int level , int page)
    {

        HashSet<int> list;

        if (!_redCompleteLevel.data.TryGetValue(level, out list))
        {
            return false;
        }

        if (!list.Contains(page))
        {
            return false;
        }

        return true;
    }

    public int GetClickRedBtnNum()
    {
        return _clickBtnData.clickNum;
    }

    public int GetCurClickRedBtnNun()
    {
        return _clickBtnData.curclickNum;
    }

    /// <summary>
    /// AddClickRedBtn and AddClickCount change memory only; SaveClick, AddClickRedBtnAward or
    /// EveryDayOnce persist the counters.
    /// </summary>
    public void AddClickRedBtn()
    {
        
        _clickBtnData.curclickNum++;
    }

    public void AddClickCount()
    {
        _clickBtnData.clickNum++;
    }

    public void SaveClick()
    {
        DataSave(_clickBtnData);
    }


    public int GetClickRedBtnAward()
    {
        return _clickBtnData.awardNum;
    }

    /// <summary>
    /// Turning clicks into an award restarts the current click run at 0 and saves immediately.
    /// </summary>
    public void AddClickRedBtnAward()
    {
        _clickBtnData.curclickNum = 0;
        _clickBtnData.awardNum++;

        DataSave(_clickBtnData);
    }

    #region 以数据格式转换， 正常人民币


    public string GetUIAllMoney()
    {
        return Data.allMoney + "";
    }

    /// <summary>
    /// Divides by 10000, truncates to two decimals, then drops trailing zeros through double
    /// formatting. Example: 15000 gives 150 after the *100 truncation, "1.50" parses back to 1.5
    /// and prints as "1.5"; 12345 gives 123.45, cut to 123, shown as "1.23".
    /// </summary>
    public string CoverMoney(double money)
    {
        String num = Convert.ToDouble((int)(((float)money / 10000f) * 100) / 100f).ToString("0.00");

        return double.Parse(num.Substring(0, num.IndexOf('.') + 3)) + "";


    }

    public string CoverCard(float money)
    {

        return money + "";


    }

    public string CoverAboutRMB()
    {
        return CoverMoney(Data.allMoney);
    }




    #endregion

    /// <summary>
    /// Copies the remote user's amount into Data.allMoney; OpenRedPacket calls it after a
    /// successful open.
    /// </summary>
    public void UpdateMoney()
    {
        Data.allMoney = TeldanexRedPacketManager.Instance.User.amount;

    }

    void ShowDetails(int redPackId, TeldanexRedPacketManager.RedPacketType type,float money, bool isGoodluck)
    {

        ArrayList par = new ArrayList();
        par.Add(type);
        par.Add(money);
        par.Add(redPackId);
        par.Add(isGoodluck);

        FUIPopupManager.Show(FUIWindowId.GongxiHuodeUI, par);

    }




    //============================


    private GameRedContainerData _containerData;

    /// <summary>
    /// Mirror of _containerData.redContainerCount, loaded in Init and kept in step by AddGameRed
    /// and RemoveGameRed, neither of which saves by itself.
    /// </summary>
    private int _redContainerCount;

    public void OpenRedContainer()
    {
       
    }
    /// <summary>
    /// Holds one entry per container event that arrived while IsGameRedMax was true.
    /// CheckAutoOpenKillRedPacket shows one world red packet per entry, then clears the list.
    /// </summary>
    private List<int> flyAutoOpen = new List<int>();

    public void CheckAutoOpenKillRedPacket()
    {
        for (int i = 0; i < flyAutoOpen.Count; i++)
        {
            AutoOpenKillRedPacket();
        }
        flyAutoOpen.Clear();
    }

    /// <summary>
    /// 红包容器飞到小红包后调用
    /// </summary>
    public void FlyContainerEvent()
    {
        // The current page is marked complete before the fullness check, so it is recorded even
        // when the container count is not raised. When not full, the count rises, is saved, and
        // NOTIF_REFRESH_CONTAINER is posted.
        CompleteLevelRedPage(UserDataManager.User.level, UserDataManager.User.page);

        if (IsGameRedMax())
        {
            //需要在红包面板关闭的时候判断，红包是否满了。
            flyAutoOpen.Add(1);
            return;
        }

        AddGameRed();
        DataSave(_containerData);
        NotificationCenter.DefaultCenter().PostNotification(RedPackManager.NOTIF_REFRESH_CONTAINER);
    }

    void AutoOpenKillRedPacket()
    {
        ShowRedPacket(RedPackManager.GameRedPacket.world, () =>
        {

        });
    }



    public int GetGameRedContainerCount()
    {
        return 0;
    }

    public int GetGameRedMax()
    {
        return 0;
    }


    public bool IsGameRedMax()
    {
        return true;
    }

    public void AddGameRed()
    {
        _redContainerCount = _redContainerCount + 1;
        _containerData.redContainerCount = _redContainerCount;
    }

    public void RemoveGameRed()
    {
        _redContainerCount = _redContainerCount - 1;
        _containerData.redContainerCount = _redContainerCount;
    }

    public const string NOTIF_REFRESH_CONTAINER = "NOTIF_REFRESH_CONTAINER";

    static int CONTAINER_COUNT = 3;

    #region 通知Native 端提现到账的消息

    /// <summary>
    /// Converts a withdrawn amount string from ten-thousandths to whole units, with one decimal
    /// place when the amount is not a multiple of 10000. For example, "15000" gives 1.5, "20000"
    /// gives 2, and "12345" gives 1.2345, formatted as "1.2".
    /// </summary>
    public void PushUIWithdrawMonty(String moneyStr)
    {
        int coin = int.Parse(moneyStr);

        double num = coin / 10000f;

        String numStr = "";
        if ((coin % 10000) != 0)
        {
            numStr = Convert.ToDouble(num).ToString("0.0");
        }
        else
        {
            numStr = Convert.ToDouble(num).ToString("0");
        }

        ChatSaveHelper.System_AddCash(float.Parse(numStr));
    }


    #endregion

    #region



    /// <summary>
    /// 任务状态
    /// </summary>
    public static bool isNewPeopleWindowProcess = false;
    /// <summary>
    /// Keys are the bare type name with no edition suffix, so each saved record type has one
    /// PlayerPrefs entry; a missing key gives a fresh new T().
    /// </summary>
    private T DataRead<T>() where T : new()
    {

        string key = typeof(T).ToString();
        if (PlayerPrefs.HasKey(key))
        {
            return JsonToObject<T>(PlayerPrefs.GetString(key));
        }
        return new T();
    }

    private void DataSave<T>(T t)
    {
        string jsonText = ObjectToJSON(t);

        PlayerPrefs.SetString(typeof(T).ToString(), jsonText);

    }

    public static T JsonToObject<T>(string jsonText)
    {
        //将json数据转化为对象类型
        DataContractJsonSerializer deseralizer = new DataContractJsonSerializer(typeof(T));
        T so;
        using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonText)))
        {
            so = (T)deseralizer.ReadObject(ms);
            ms.Dispose();
        }

        return so;

    }

    /// <summary>
    /// Object数据转换String
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static string ObjectToJSON<T>(T obj)
    {
        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
        string json = string.Empty;
        using (MemoryStream ms = new MemoryStream())
        {
            serializer.WriteObject(ms, obj);
            ms.Seek(0, 0);
            using (StreamReader sr = new StreamReader(ms))
            {
                json = sr.ReadToEnd();
            }
        }
        return json;
    }



    #endregion


}

public class GameRedContainerData
{
    /// <summary>
    /// 红包容器数量
    /// </summary>
    public int redContainerCount;
}


public class RedCompleteLevel
{
   /// <summary>
   /// Maps a level to the set of its pages recorded by CompleteLevelRedPage.
   /// </summary>
   public Dictionary<int, HashSet<int>> data= new Dictionary<int, HashSet<int>>();


}


public class RedClickBtnData
{
    /// <summary>
    /// 红包被点击次数
    /// </summary>
    public int clickNum;

    /// <summary>
    /// Counts clicks since the last award; AddClickRedBtnAward and EveryDayOnce reset it to 0.
    /// </summary>
    public int curclickNum;
    /// <summary>
    /// 累积得到红包个数
    /// </summary>
    public int awardNum;
}


public class RedPacketData
{

    /// <summary>
    /// Set from the remote user's amount; the Cover methods treat 10000 as one displayed unit.
    /// </summary>
    public double allMoney;
}
