/*
 * Runs in-process chat and geocode servers on fresh loopback ports for each test and points game
 * saves at them through settings. Most facts play one or two full games with GameRun and inspect
 * their UI dumps; games run against the same chat server share messages, so one game's post
 * reaches the other. The remaining facts call the chat socket, the sign check and the web message
 * conversion directly, after resetting the engine against a new data directory. The chat field is
 * reassigned when the server restarts mid-test, and Dispose stops whichever instance is current.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Servers;
using UnityEngine;
using Xunit;

public class WebChatTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each fact, so every test gets its own pair of ports and
    /// servers.
    /// </summary>
    readonly int chatPort = FreePort(), geoPort = FreePort();
    ChatServer chat;
    readonly GeocodeServer geo;

    public WebChatTests()
    {
        // The waits for the games block pool threads the in-process servers need.
        ThreadPool.SetMinThreads(8, 8);
        chat = ChatServer.Start(chatPort);
        geo = GeocodeServer.Start(geoPort);
    }

    public void Dispose()
    {
        chat.Stop();
        geo.Stop();
    }

    static int FreePort()
    {
        // Port 0 lets the system pick a free loopback port; the listener is stopped at once so the
        // server can bind that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    // Virtual time runs ahead of the sockets: the long first wait lets the game locate and join.
    const string Ready = "wait 40", Say = "input ChatUI/InputField/edit/input ", Talk = "ChatUI/TalkField/list/",
        City = "click ChatMain/group/3", Pick = "Tanc_Dingwei/com/",
        Emoji = "click ChatUI/InputField/edit/btn_emoji\nclick ChatUI/InputField/emoji/list/1";

    // A player past the tutorial (the game starts on ChatMain), pointed at this test's servers.
    string Data(string stub = "")
    {
        // The stub text is spliced raw into the stub object, so it must be valid JSON members:
        // Data("\"login\":\"0\"") yields "stub":{"login":"0"}, and the default yields an empty
        // object.
        return GameRun.Saved(7, settings: "{\"param\":{\"CHAT_SERVER\":\"ws://127.0.0.1:" + chatPort
            + "\",\"GEOCODE_URL\":\"http://127.0.0.1:" + geoPort + "/regeo\"},\"stub\":{" + stub + "}}");
    }

    [Fact]
    public void TextTypedInOneGameShowsInTheOtherGamesWorldGroup()
    {
        // The other game runs on a pool thread and stays in group 2 for 60 virtual seconds, so it
        // is still listening when this game sends; Result below blocks until it ends.
        Task<string> other = Task.Run(() => GameRun.Play(Data(), Ready, "click ChatMain/group/2", "wait 60", "dump"));
        string mine = GameRun.Play(Data(), Ready, "click ChatMain/group/2", Say + "大家好\\n", "wait 5", "dump");
        Assert.Contains(Talk + "0/name: 我\n", mine);
        Assert.Contains(Talk + "0/Text/text: 大家好", other.Result);
        // The sender shows its own line under the self name, while the receiver shows the same
        // text under another name.
        Assert.DoesNotContain(Talk + "0/name: 我\n", other.Result);
    }

    [Fact]
    public void SignedInPlayerSendsEmojiAndAWithdrawRedPacketButNoRefusedWord()
    {
        string data = Data();
        File.WriteAllText(Path.Combine(data, "redpacket_server.json"), "{\"amount\":100000}");
        // The refused word adds nothing, so the emoji stays at item 0 and the red packet from the
        // wallet withdrawal lands at item 1.
        string output = GameRun.Play(data, Ready, City, Emoji, Say + "来赌博\\n", "wait 1", "dump",
            "click ChatUI/Title/btn_back", "click ChatMain/btn_tixian", "click MyWalletUI/com/list/0", "click MyWalletUI/com/Btn_lingqu",
            "wait 5", "click MyWalletUI/com/Btn_guanbi", City, "wait 5", "dump");
        Assert.Contains("AutoCloseTipUI/text: 消息发送失败，可能包含敏感词汇", output);
        Assert.Contains(Talk + "0/Emoji", output);
        Assert.Contains(Talk + "1/Hongbao\n", output);

        // The guest plays against the same chat server, so it sees the earlier red packet at item
        // 1; its own text is refused with a sign-in tip, and no item 2 appears.
        string guest = GameRun.Play(Data("\"login\":\"0\""), Ready, City, Emoji, "wait 5", Say + "你好\\n", "dump");
        Assert.Contains("AutoCloseTipUI/text: 请先登录", guest);
        // The guest's refusal must not leave any exception in the game log.
        Assert.DoesNotContain("Exception", GameRun.Log);
        Assert.Contains(Talk + "1/Hongbao", guest);
        Assert.DoesNotContain(Talk + "2", guest);
    }

    [Fact]
    public void CityChangeMovesTheCityGroupToTheNewChannel()
    {
        // The first game, stubbed at a position, posts in its city group; the second game, with no
        // location stub, switches to list entry 1 and must then see that post.
        GameRun.Play(Data("\"location\":\"31.2,121.5\""), Ready, City, Say + "上海见\\n", "wait 5");
        string[] dumps = GameRun.Play(Data(), Ready, "click BottomUI/btn04", "dump",
            "click " + Pick + "List_city/1", "click " + Pick + "Btn_change", "dump", "click BottomUI/btn01", City, "wait 5", "dump")
            .Split("TestAdUI\n");
        Assert.Contains(Pick + "List_city/0/mark: 当前", dumps[1]);
        Assert.Contains("AutoCloseTipUI/text: 更换成功", dumps[2]);
        Assert.Contains(Pick + "List_city/1/mark: 当前", dumps[2]);
        Assert.Contains(Talk + "0/Text/text: 上海见", dumps[3]);
    }

    [Fact]
    public void PositionGivesItsProvinceAndAFailedLookupTheDefaultCity()
    {
        string sichuan = GameRun.Play(Data("\"location\":\"30.6,104.1\""), Ready, "click BottomUI/btn04", "dump");
        Assert.Contains(Pick + "Text_city: 四川的朋友摆龙门阵", sichuan);
        // With the geocode server stopped, the same position's lookup fails and falls back to the
        // default city text.
        geo.Stop();
        string failed = GameRun.Play(Data("\"location\":\"30.6,104.1\""), Ready, "click BottomUI/btn04", "dump");
        Assert.Contains(Pick + "Text_city: 首都北京的成语达人都在这里", failed);
    }

    static void Until(Func<bool> done)
    {
        // Runs at most 100 rounds, which is ten virtual seconds and about three real seconds of
        // sleep, and stops as soon as done returns true.
        for (int i = 0; i < 100 && !done(); i++)
        {
            Engine.Run(0.1f);
            Thread.Sleep(30);
        }
    }

    [Fact]
    public void HeartbeatPingsAfterTenQuietSecondsAndABrokenConnectionRejoins()
    {
        Engine.Reset(GameRun.NewData());
        ChatChannelManager.GetInstance();
        var types = new List<int>();
        var socket = ChatSocketManager.Instance();
        // The channel name carries the port, so tests on different ports use different channels;
        // every callback type is recorded in arrival order.
        socket.DoConnect("p", ChatChannelManager.MD5_KEY, "ws://127.0.0.1:" + chatPort, () => socket.JoinChannel("release_" + chatPort, true, false),
            (type, vo) => types.Add(type));
        Until(() => types.Contains(2));
        types.Clear();
        // Nine quiet virtual seconds must produce no callback at all; after that, type 5 must be
        // the only type seen before Until gives up.
        Engine.Run(9);
        Assert.Empty(types);
        Until(() => types.Contains(5));
        Assert.Equal(new[] { 5 }, types);

        // Stopping the server and restarting it on the same port breaks the connection, and type 2
        // must arrive again afterwards.
        chat.Stop();
        Engine.Run(3);
        chat = ChatServer.Start(chatPort);
        Until(() => types.Contains(2));
        socket.CloseConnect();
        Assert.Contains(2, types);
    }

    static bool Check(string message, string sign)
    {
        var vo = new NET_DATA_VO { message = message, sign = sign };
        // Looks up ChatSocketUtil by name in the socket assembly and invokes its static
        // CheckMessage with no target instance.
        return (bool)typeof(ChatSocketManager).Assembly.GetType("ChatSocketUtil").GetMethod("CheckMessage").Invoke(null, new object[] { vo });
    }

    [Fact]
    public void SignCheckTakesOnlyTheMd5OfTheMessageWithTheSharedKey()
    {
        // The instance key is set to the shared key first; the asserts show that a changed message
        // and a different key both fail the check.
        ChatSocketManager.Instance().MD5_KEY = ChatChannelManager.MD5_KEY;
        string sign = Sign.Md5("abc" + ChatChannelManager.MD5_KEY);
        Assert.True(Check("abc", sign));
        Assert.False(Check("abd", sign));
        Assert.False(Check("abc", Sign.Md5("abc" + "OTHER_KEY")));
    }

    static ChatMessage FromWeb(string parameter, string text = "")
    {
        // The fixed server_time in milliseconds is passed through unchanged as webTimestamp.
        return ChatSendUtil.WebMessage2ChatMessage(new S2C_GetMessageVO { message = text, parameter = parameter, server_time = 1700000000000 });
    }

    [Fact]
    public void WebMessageBecomesAChatOfItsKindFromItsSender()
    {
        Engine.Reset(GameRun.NewData());
        ChatConfigHelper.InitConfig();
        // Setting the red packet user's account to "me" lets the conversion map messages from "me"
        // to sRole and those from any other account to someone else.
        TeldanexRedPacketManager.Instance.User = new TeldanexRedPacketManager.UserRespose { account = "me" };
        ChatMessage text = FromWeb("{\"type\":1,\"account\":\"a1\",\"nickName\":\"小红\"}", "你好");
        Assert.Equal("你好", ((ChatMessageText)text.msg).text);
        Assert.Equal(("小红", 1700000000000L), (text.nickName, text.webTimestamp));
        Assert.NotEqual(ChatMsgHelper.sRole, text.user);

        ChatMessage emoji = FromWeb("{\"type\":3,\"id\":2,\"account\":\"me\"}");
        Assert.Equal((2, ChatMsgHelper.sRole), (((ChatMessageEmoji)emoji.msg).id, emoji.user));

        // Marking packet 23 as taken before conversion makes the converted packet report getted,
        // with the default title because the parameter carries none.
        ChatSaveHelper.World_SetHongbaoGetted(23, 1700000000000);
        var hongbao = (ChatMessageHongbao)FromWeb("{\"type\":4,\"id\":23,\"account\":\"a2\"}").msg;
        Assert.Equal(("恭喜发财，大吉大利", true), (hongbao.title, hongbao.getted));

        // An unknown type and an unparseable parameter both give null instead of a message.
        Assert.Null(FromWeb("{\"type\":5,\"account\":\"a1\"}"));
        Assert.Null(FromWeb("not json"));
    }
}
