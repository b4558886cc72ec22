// Stands in for the maker's red-packet / withdraw server client (TeldanexRedPacketManager): the server
// runs in process with its state in <persistentDataPath>/redpacket_server.json. An open adds a random
// amount (settings stub.redpacket_min..redpacket_max, in 1/10000 yuan) to the balance; the withdraw
// options have a daily try count each; a withdraw the balance and tries allow is kept as a record
// with order_status "SUCCESS". Answers reach the game on the next frame, as a server's would.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using UnityEngine;

public class TeldanexRedPacketManager : MonoBehaviour
{
    public enum RedPacketType
    {
        family = 1,
        world = 2,
        kinGroup = 3,
        newPeople = 4,
        level = 5
    }

    public class ClockIn
    {
        /// <summary>Date "yyyy-MM-dd" to the amount the red packets opened that day put in the bank.</summary>
        public Dictionary<string, string> bank = new Dictionary<string, string>();
        /// <summary>Withdraw option id to the tries left today.</summary>
        public Dictionary<string, int> txjson = new Dictionary<string, int>();
    }

    public class UserRespose
    {
        public string account;
        public string username;
        public string headimgurl;
        /// <summary>Balance in 1/10000 yuan.</summary>
        public int amount;
        public ClockIn clockin = new ClockIn();
    }

    public class WithdrawListRespose
    {
        public int id;
        /// <summary>Amount in 1/10000 yuan.</summary>
        public string money;
        /// <summary>1 marks the recommended option.</summary>
        public int tagtype;
    }

    public class WithdrawRecordRespose
    {
        public int id;
        public string money;
        public string order_status;
        public string create_time;
    }

    public class OpenRedPacketRespose
    {
        public int redpacketid;
        /// <summary>Amount in 1/10000 yuan.</summary>
        public string redamount;
    }

    class Option
    {
        public int id;
        public int money;
        public int dailyTries;
        public int tagtype;
    }

    static readonly Option[] Options =
    {
        new Option { id = 1, money = 3000, dailyTries = 3, tagtype = 1 },
        new Option { id = 2, money = 10000, dailyTries = 2 },
        new Option { id = 3, money = 50000, dailyTries = 1 },
        new Option { id = 4, money = 200000, dailyTries = 1 },
        new Option { id = 5, money = 1000000, dailyTries = 1 },
    };

    class ServerState
    {
        public string account;
        public string username = "";
        public string headimgurl = "";
        public int amount;
        public string day = "";
        public Dictionary<string, int> tries = new Dictionary<string, int>();
        public Dictionary<string, string> bank = new Dictionary<string, string>();
        public int lastRedPacketId;
        public List<WithdrawRecordRespose> records = new List<WithdrawRecordRespose>();
    }

    static TeldanexRedPacketManager _instance;

    /// <summary>The manager of this run (a new run after Engine.Reset reads the state of its data folder).</summary>
    public static TeldanexRedPacketManager Instance
    {
        get
        {
            if (!_instance)
            {
                GameObject go = new GameObject("TeldanexRedPacketManager");
                DontDestroyOnLoad(go);
                _instance = go.AddComponent<TeldanexRedPacketManager>();
            }
            return _instance;
        }
    }

    string _dataPath;
    ServerState _state;

    /// <summary>The signed-in user as the server last sent it; null before sign-in.</summary>
    public UserRespose User;

    /// <summary>The withdraw options; null before sign-in.</summary>
    public WithdrawListRespose[] WithdrawListData;

    public List<WithdrawRecordRespose> WthdrawRecord;

    void Awake()
    {
        _dataPath = Application.persistentDataPath;
        string path = StatePath;
        _state = File.Exists(path) ? JsonConvert.DeserializeObject<ServerState>(File.ReadAllText(path)) : new ServerState();
        WthdrawRecord = new List<WithdrawRecordRespose>(_state.records);
    }

    string StatePath => Path.Combine(_dataPath ?? "", "redpacket_server.json");

    static string Today => Engine.Now.ToString("yyyy-MM-dd");

    void Save()
    {
        File.WriteAllText(StatePath, JsonConvert.SerializeObject(_state, Formatting.Indented));
    }

    /// <summary>A new day gives every option its daily tries again.</summary>
    void NewDay()
    {
        if (_state.day == Today)
        {
            return;
        }
        _state.day = Today;
        _state.tries.Clear();
        foreach (Option option in Options)
        {
            _state.tries[option.id + ""] = option.dailyTries;
        }
        Save();
    }

    UserRespose UserCopy()
    {
        var user = new UserRespose
        {
            account = _state.account,
            username = _state.username,
            headimgurl = _state.headimgurl,
            amount = _state.amount
        };
        user.clockin.bank = new Dictionary<string, string>(_state.bank);
        user.clockin.txjson = new Dictionary<string, int>(_state.tries);
        return user;
    }

    WithdrawListRespose[] ListCopy()
    {
        return Array.ConvertAll(Options, o => new WithdrawListRespose { id = o.id, money = o.money + "", tagtype = o.tagtype });
    }

    /// <summary>Sign-in: the device's account (made at the first sign-in), its user and the withdraw list.</summary>
    internal BXUserInfo SignIn()
    {
        if (string.IsNullOrEmpty(_state.account))
        {
            _state.account = "8" + new System.Random().Next(1000000, 9999999);
            Save();
        }
        NewDay();
        User = UserCopy();
        WithdrawListData = ListCopy();
        return new BXUserInfo();
    }

    public void OpenRedPacket(RedPacketType type, int num, int extra, Action<int, string, OpenRedPacketRespose> callback)
    {
        if (User == null)
        {
            Engine.Post(() => callback(0, "请先登录", null));
            return;
        }
        int amount = BXRandomUtil.Range(SdkSettings.GetInt("stub", "redpacket_min", 3000), SdkSettings.GetInt("stub", "redpacket_max", 8000));
        _state.amount += amount;
        _state.bank.TryGetValue(Today, out string banked);
        _state.bank[Today] = (int.TryParse(banked, out int sum) ? sum + amount : amount) + "";
        _state.lastRedPacketId++;
        Save();
        Debug.Log("[redpacket server] open " + type + ": " + amount);
        User.amount = _state.amount;
        User.clockin.bank[Today] = _state.bank[Today];
        var respose = new OpenRedPacketRespose { redpacketid = _state.lastRedPacketId, redamount = amount + "" };
        Engine.Post(() => callback(1, "领取成功", respose));
    }

    /// <summary>Fetches the withdraw list and the tries left again.</summary>
    public void AutoWithdaweGetList(Action callback)
    {
        if (User != null)
        {
            NewDay();
            WithdrawListData = ListCopy();
            User.clockin.txjson = new Dictionary<string, int>(_state.tries);
        }
        Engine.Post(() => callback());
    }

    public void WithdrawMoney(int id, Action<int, string> callback)
    {
        string refusal = null;
        Option option = Array.Find(Options, o => o.id == id);
        if (User == null)
        {
            refusal = "请先登录";
        }
        else if (option == null)
        {
            refusal = "提现档位不存在";
        }
        else
        {
            NewDay();
            if (_state.tries[id + ""] <= 0)
            {
                refusal = "今日提现次数已用完，请明日再来";
            }
            else if (_state.amount < option.money)
            {
                refusal = "红包卷不足，无法提现";
            }
        }
        if (refusal != null)
        {
            Engine.Post(() => callback(0, refusal));
            return;
        }
        _state.amount -= option.money;
        _state.tries[id + ""]--;
        var record = new WithdrawRecordRespose
        {
            id = _state.records.Count + 1,
            money = option.money + "",
            order_status = "SUCCESS",
            create_time = Engine.Now.ToString("yyyy-MM-dd HH:mm:ss")
        };
        _state.records.Add(record);
        Save();
        Debug.Log("[redpacket server] withdraw " + option.money);
        User.amount = _state.amount;
        // The record list is fetched again after the answer: the answer's callback still sees the old list.
        Engine.Post(() => { callback(1, "提现成功，请注意查收"); WthdrawRecord.Add(record); });
    }

    /// <summary>Binds the WeChat name of the setting stub.wechat_name to the account.</summary>
    public void WechatAuth(Action<int, string, BXUserInfo> callback)
    {
        if (User == null)
        {
            Engine.Post(() => callback(0, "请先登录", null));
            return;
        }
        _state.username = SdkSettings.Get("stub", "wechat_name", "微信用户");
        Save();
        User.username = _state.username;
        var info = new BXUserInfo();
        Engine.Post(() => callback(1, "绑定成功", info));
    }

    public void OpenJxAgreement(string url)
    {
        Debug.Log("[page] " + url);
    }

    /// <summary>Reports the video state (1 asked, 3 playing, 2 rewarded) to the server.</summary>
    public void SyncVideoState(int state)
    {
        Debug.Log("[redpacket server] video state " + state);
    }
}
