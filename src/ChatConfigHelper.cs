/*
 * Holds chat timing, send weights and message id ranges. InitConfig reads them from the 17
 * ChatConfigPO rows in order. When the row count or any row's value count is wrong, it stops, and
 * LoopInit derives the ids instead by scanning the ChatMsgPO rows. The random pickers then draw
 * family ids from lists, world ids from shuffled bags that hand out each id once per round, and
 * the world send type by weight. Field initial values stand as defaults until one of these paths
 * overwrites them.
 */
using System.Collections.Generic;

public class ChatConfigHelper
{
    public static float Main_Auto_Wait_Time = 1.7f;

    public static int System_Online_Time_Base = 0;

    public static int System_Online_Time_Unit = 5;

    public static int System_Award_Count = 2;

    public static int System_Sign_Award_Base = 700;

    public static int System_Sign_Award_Add = 50;

    /// <summary>
    /// Message ids for the sign, award and cash system messages, read by SystemGetPo.
    /// </summary>
    private static int System_Sign = 0;

    private static int System_Award = 0;

    private static int System_Cash = 0;

    public static int Family_Hongbao_Fuli = 0;

    public static int Family_Say_Hi = 0;

    public static int Family_Hongbao_Online_Minutes = 30;

    public static int World_Send_Wait_Time_Min = 5;

    public static int World_Send_Wait_Time_Max = 30;

    public static int World_Send_Weight_Msg = 1;

    public static int World_Send_Weight_Hongbao = 4;

    /// <summary>
    /// Family id pools, filled from an inclusive config range or from City rows in LoopInit.
    /// </summary>
    private static List<int> Family_Hongbao_List = new List<int>();

    private static List<int> Family_Text_List = new List<int>();

    public static int Main_Left = 0;

    public static int Main_Right = 0;

    /// <summary>
    /// Shuffled bags built from the world text and hongbao id ranges; null until InitConfig or
    /// LoopInit builds them.
    /// </summary>
    private static ChatRandomIndex World_Msg;

    private static ChatRandomIndex World_Hongbao;

    /// <summary>
    /// Inclusive user id range cycled by UserNextId; set only from config row 17.
    /// </summary>
    private static int Usr_Left = 0;

    private static int Usr_Right = 0;

    /// <summary>
    /// Exact ChatConfigPO row count that InitConfig requires.
    /// </summary>
    private static readonly int configCount = 17;

    public static bool IsWebGroup(GroupType type)
    {
        return type == GroupType.World || type == GroupType.City;
    }

    /// <summary>
    /// Fisher–Yates shuffle in place: Random.Range with ints excludes the upper bound, so position
    /// i swaps with a random index from i to n-1 and every order is equally likely.
    /// </summary>
    private static void Shuffle<T>(List<T> array)
    {
        int n = array.Count;
        for (int i = 0; i < n; i++)
        {
            int rand = i + UnityEngine.Random.Range(0, n - i);
            T tmp = array[rand];
            array[rand] = array[i];
            array[i] = tmp;
        }
    }

    public static void InitConfig()
    {
        if (CheckConfigError())
            return;

        // Each row is checked for its exact value count before use; a mismatch runs LoopInit and
        // returns, so later rows are not read.
        ChatConfigPO System = ChatMsgHelper.ConfigPoAt(1);
        if (CheckConfigError(System, 3))
            return;
        System_Sign = System.msg[0];
        System_Award = System.msg[1];
        System_Cash = System.msg[2];

        ChatConfigPO FamilyFuli = ChatMsgHelper.ConfigPoAt(2);
        if (CheckConfigError(FamilyFuli, 1))
            return;
        Family_Hongbao_Fuli = FamilyFuli.msg[0];

        ChatConfigPO FamilyHongbao = ChatMsgHelper.ConfigPoAt(3);
        if (CheckConfigError(FamilyHongbao, 2))
            return;
        // Inclusive range: values 10 and 14 give ids 10 through 14, and if the first value is
        // larger the list stays empty. On this path the lists are appended to; only LoopInit
        // clears them.
        for (int id = FamilyHongbao.msg[0]; id <= FamilyHongbao.msg[1]; id++)
            Family_Hongbao_List.Add(id);

        ChatConfigPO FamilySayHi = ChatMsgHelper.ConfigPoAt(4);
        if (CheckConfigError(FamilySayHi, 1))
            return;
        Family_Say_Hi = FamilySayHi.msg[0];

        ChatConfigPO FamilyText = ChatMsgHelper.ConfigPoAt(5);
        if (CheckConfigError(FamilyText, 2))
            return;
        for (int id = FamilyText.msg[0]; id <= FamilyText.msg[1]; id++)
            Family_Text_List.Add(id);

        ChatConfigPO Main = ChatMsgHelper.ConfigPoAt(6);
        if (CheckConfigError(Main, 2))
            return;
        Main_Left = Main.msg[0];
        Main_Right = Main.msg[1];

        ChatConfigPO Text = ChatMsgHelper.ConfigPoAt(7);
        if (CheckConfigError(Text, 2))
            return;
        // World ranges are kept locally and turned into bags only after rows 9 to 16 pass.
        int textLeft = Text.msg[0], textRight = Text.msg[1];

        ChatConfigPO Hongbao = ChatMsgHelper.ConfigPoAt(8);
        if (CheckConfigError(Hongbao, 2))
            return;
        int hongbaoLeft = Hongbao.msg[0], hongbaoRight = Hongbao.msg[1];

        ChatConfigPO System_Online_Time = ChatMsgHelper.ConfigPoAt(9);
        if (CheckConfigError(System_Online_Time, 1))
            return;
        System_Online_Time_Base = System_Online_Time.msg[0];

        ChatConfigPO Online_Time_Unit = ChatMsgHelper.ConfigPoAt(10);
        if (CheckConfigError(Online_Time_Unit, 1))
            return;
        System_Online_Time_Unit = Online_Time_Unit.msg[0];

        ChatConfigPO Award_Today = ChatMsgHelper.ConfigPoAt(11);
        if (CheckConfigError(Award_Today, 1))
            return;
        System_Award_Count = Award_Today.msg[0];

        ChatConfigPO Sign_Award = ChatMsgHelper.ConfigPoAt(12);
        if (CheckConfigError(Sign_Award, 1))
            return;
        System_Sign_Award_Base = Sign_Award.msg[0];

        ChatConfigPO Sign_Award_Add = ChatMsgHelper.ConfigPoAt(13);
        if (CheckConfigError(Sign_Award_Add, 1))
            return;
        System_Sign_Award_Add = Sign_Award_Add.msg[0];

        ChatConfigPO Family_Hongbao_Time = ChatMsgHelper.ConfigPoAt(14);
        if (CheckConfigError(Family_Hongbao_Time, 1))
            return;
        Family_Hongbao_Online_Minutes = Family_Hongbao_Time.msg[0];

        ChatConfigPO World_Send_Wait_Time = ChatMsgHelper.ConfigPoAt(15);
        if (CheckConfigError(World_Send_Wait_Time, 2))
            return;
        World_Send_Wait_Time_Min = World_Send_Wait_Time.msg[0];
        World_Send_Wait_Time_Max = World_Send_Wait_Time.msg[1];

        ChatConfigPO World_Send_Weight = ChatMsgHelper.ConfigPoAt(16);
        if (CheckConfigError(World_Send_Weight, 2))
            return;
        World_Send_Weight_Msg = World_Send_Weight.msg[0];
        World_Send_Weight_Hongbao = World_Send_Weight.msg[1];

        World_Msg = new ChatRandomIndex(textLeft, textRight);
        World_Hongbao = new ChatRandomIndex(hongbaoLeft, hongbaoRight);

        Main_Auto_Wait_Time = ConstantsInfoStatic.ChatMainWaittime;

        // Read after the world bags are built; a bad row 17 makes LoopInit rebuild them from the
        // message table.
        ChatConfigPO Random_User_Name = ChatMsgHelper.ConfigPoAt(17);
        if (CheckConfigError(Random_User_Name, 2))
            return;
        Usr_Left = Random_User_Name.msg[0];
        Usr_Right = Random_User_Name.msg[1];
    }

    /// <summary>
    /// The ChatConfigPO table must hold exactly configCount rows; otherwise LoopInit runs and true
    /// is returned.
    /// </summary>
    private static bool CheckConfigError()
    {
        if (PropertyManager.GetDic<ChatConfigPO>().Count == configCount)
            return false;
        LoopInit();
        return true;
    }

    private static bool CheckConfigError(ChatConfigPO config, int count)
    {
        if (config.msg.Count == count)
            return false;
        LoopInit();
        return true;
    }

    /// <summary>
    /// Fallback that classifies ChatMsgPO rows by group, user and type, reading rows by key 1
    /// through the row count.
    /// </summary>
    private static void LoopInit()
    {
        Family_Hongbao_List.Clear();
        Family_Text_List.Clear();
        int count = PropertyManager.GetDic<ChatMsgPO>().Count;
        {
            Main_Left = count;
            Main_Right = 1;
        }
        // Minimums start at the row count and maximums at 1, so the first matching id replaces
        // both; with no match the bounds stay at count and 1.
        int worldTextLeft = count, worldTextRight = 1;
        int worldHongbaoLeft = count, worldHongbaoRight = 1;

        for (int cnt = 1; cnt <= count; ++cnt)
        {
            ChatMsgPO po = PropertyManager.GetValue<ChatMsgPO>(cnt);
            // Family rows give the system message ids; City rows with user 0 fill the family lists
            // by type, and SayHi and Fuli users give single ids.
            if (po.group == (int)GroupType.Family)
            {
                switch (po.user)
                {
                    case (int)ChatSystemType.Sign:
                        System_Sign = po.id;
                        continue;
                    case (int)ChatSystemType.Award:
                        System_Award = po.id;
                        continue;
                    case (int)ChatSystemType.Cash:
                        System_Cash = po.id;
                        continue;
                    default:
                        continue;
                }
            }
            if (po.group == (int)GroupType.City)
            {
                switch (po.user)
                {
                    case 0:
                        if (po.type == (int)ChatType.Hongbao)
                            Family_Hongbao_List.Add(po.id);
                        else if (po.type == (int)ChatType.Text)
                            Family_Text_List.Add(po.id);
                        continue;
                    case (int)FamilyUserType.SayHi:
                        Family_Say_Hi = po.id;
                        continue;
                    case (int)FamilyUserType.Fuli:
                        Family_Hongbao_Fuli = po.id;
                        continue;
                }
            }
            if (po.group == (int)GroupType.World)
            {
                // World and Main rows keep only the lowest and highest id, so the range covers
                // every id between them: ids 5 and 9 give 5 through 9.
                if (po.type == (int)ChatType.Hongbao)
                {
                    if (po.id < worldHongbaoLeft)
                        worldHongbaoLeft = po.id;
                    if (po.id > worldHongbaoRight)
                        worldHongbaoRight = po.id;
                }
                else if (po.type == (int)ChatType.Text)
                {
                    if (po.id < worldTextLeft)
                        worldTextLeft = po.id;
                    if (po.id > worldTextRight)
                        worldTextRight = po.id;
                }
                continue;
            }
            if (po.group == (int)GroupType.Main)
            {
                if (po.id < Main_Left)
                    Main_Left = po.id;
                if (po.id > Main_Right)
                    Main_Right = po.id;
                continue;
            }
        }

        World_Msg = new ChatRandomIndex(worldTextLeft, worldTextRight);
        World_Hongbao = new ChatRandomIndex(worldHongbaoLeft, worldHongbaoRight);

        Main_Auto_Wait_Time = ConstantsInfoStatic.ChatMainWaittime;
    }

    /// <summary>
    /// Looks up the stored id for the type; any other type returns null.
    /// </summary>
    public static ChatMsgPO SystemGetPo(ChatSystemType type)
    {
        switch (type)
        {
            case ChatSystemType.Sign:
                return ChatMsgHelper.MsgPoAt(System_Sign);
            case ChatSystemType.Award:
                return ChatMsgHelper.MsgPoAt(System_Award);
            case ChatSystemType.Cash:
                return ChatMsgHelper.MsgPoAt(System_Cash);
            default:
                return null;
        }
    }

    public static int FamilyRandomHongbao()
    {
        // Range excludes the upper bound, so any list index can come out; an empty list makes the
        // indexing throw.
        int index = UnityEngine.Random.Range(0, Family_Hongbao_List.Count);
        return Family_Hongbao_List[index];
    }

    public static int FamilyRandomText()
    {
        int index = UnityEngine.Random.Range(0, Family_Text_List.Count);
        return Family_Text_List[index];
    }

    public static float WorldRandomWaitTime()
    {
        // Both bounds are ints, so the integer overload runs: with 5 and 30 the result is a whole
        // number from 5 to 29.
        return UnityEngine.Random.Range(World_Send_Wait_Time_Min, World_Send_Wait_Time_Max);
    }

    public static ChatType WorldRandomSendType()
    {
        var types = new ChatType[] { ChatType.Text, ChatType.Hongbao };
        var weights = new int[] { World_Send_Weight_Msg, World_Send_Weight_Hongbao };
        var index = RandomWeight(weights);
        return types[index];
    }

    /// <summary>
    /// Picks an index with a chance proportional to its weight: weights 1 and 4 sum to 5, rand 0
    /// gives index 0 and 1 to 4 give index 1, so text comes out 20% of the time. A zero sum makes
    /// rand 0, which falls through to index 0.
    /// </summary>
    private static int RandomWeight(int[] weights)
    {
        int sum = 0;
        for (int i = 0; i < weights.Length; ++i)
            sum += weights[i];

        int rand = UnityEngine.Random.Range(0, sum);
        int reached = 0;
        for (int i = 0; i < weights.Length; ++i)
        {
            reached += weights[i];
            if (rand < reached)
                return i;
        }
        return 0;
    }

    /// <summary>
    /// Shuffle bag over an inclusive id range. Index starts at Count, so the first Get shuffles,
    /// and each id comes out once per round before the next shuffle. Range 3 to 5 yields some order
    /// of 3, 4 and 5, then a new order.
    /// </summary>
    private class ChatRandomIndex
    {
        private int left = 0;
        private int right = 0;
        private int index = 0;
        private List<int> list = new List<int>();
        public ChatRandomIndex(int l, int r)
        {
            left = l;
            right = r;
            for (int i = left; i <= right; i++)
                list.Add(i);
            index = list.Count;
        }

        public int Get()
        {
            if (index == list.Count)
            {
                index = 0;
                Shuffle(list);
            }
            return list[index++];
        }
    }

    public static int WorldRandomMsgID()
    {
        return World_Msg.Get();
    }

    public static int WorldRandomHongbaoID()
    {
        return World_Hongbao.Get();
    }

    /// <summary>
    /// Cycles from Usr_Left to Usr_Right: with 10 and 12, 10 gives 11, 11 gives 12, 12 gives 10,
    /// and any id outside the range gives 10.
    /// </summary>
    public static int UserNextId(int currentId)
    {
        if (currentId < Usr_Left || currentId >= Usr_Right)
            return Usr_Left;
        else
            return currentId + 1;
    }
}
