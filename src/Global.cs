/*
 * Static game-wide values and helpers: the current GameState, background music by state, time
 * formatting, Spine effects placed in FairyGUI graphs, texture loading from Resources folders, and
 * a cached notch height read through Android Java classes. The red-packet switch and the button
 * delay are read from OnlineParamManager on every access.
 */
using System;
using FairyGUI;
using UnityEngine;
using UnityEngine.UI;

public class Global {
    public static bool isFormalGame = false;

    //特效
    public static int SPINE_EFFECT_BUILD = 2001;
    public static int SPINE_EFFECT_ROLE_UPLV = 2002;
    public static int SPINE_EFFECT_LETTER = 2003;

    public static int IDIOM_WORD_NUM = 4;

    public static int DESIGN_SCREEN_PIX_HEIGHT = 1280;

    public static bool IsShieldHBao {
        get => !OnlineParamManager.Instance().IsOpenRedPacket();
    }

    /// <summary>
    /// Holds GameState.Max until SetGameStage is first called.
    /// </summary>
    private static GameState gameState = GameState.Max;

    public static float NEXT_BTN_DELAYTIME {
        get => OnlineParamManager.Instance().Btn_VideoCloseDelayTime();
    }
     
    public static bool IsNotTouchUI() {
        if (Stage.isTouchOnUI) {
            return false;
        }
        return true;
    }

    public static void SetGameStage(GameState state) {
        if (gameState != state) {
            gameState = state;
        }
    }

    public static GameState GetGameState() {
        return gameState;
    }

    public static bool IsGameState(GameState state) {
        if (gameState == state) {
            return true;
        }
        return false;
    }

    public static void PlayGameBGM(GameState state) {
        // Only Battle and Home change the music; other states leave the current track playing.
        if (state == GameState.Battle) {
            AudioManager.PlayBGM(SoundId.battle_bgm);
        } else if (state == GameState.Home) {
            AudioManager.PlayBGM(SoundId.home_bgm);
        }
    }

    public static String GetHMSTime(float time) {
        // Fractions are floored away at each step, e.g. 3725 gives hour 1, minute 2, second 5,
        // printed "01:02:05"; 100 hours or more print three hour digits.
        float hour = Mathf.FloorToInt(time / 60 / 60);
        float minute = Mathf.FloorToInt(time / 60 - hour * 60);
        float sec = Mathf.FloorToInt(time - minute * 60 - hour * 60 * 60);

        return hour.ToString("00") + ":" + minute.ToString("00") + ":" + sec.ToString("00");
    }

    public static string EMOJI_NTEXTURE_TYPE = "Texture/Emoji/";
    public static string HEAD_NTEXTURE_TYPE = "Texture/Head/";
    public static string IMAGE_NTEXTURE_TYPE = "Texture/Image/";
    public static string LINK_NTEXTURE_TYPE = "Texture/Link/";

    /// <summary>
    /// The effect is sized from the graph's width and height, and the wrapper becomes the graph's
    /// native object.
    /// </summary>
    public static GameObject ShowUISpine(GGraph graph, int resId, float scale = 100) {
        GoWrapper wrapper = new GoWrapper();
        wrapper.supportStencil = true;
        GameObject go = UILoadSpine(wrapper, resId, new Vector2(graph.width, graph.height), scale);
        graph.SetNativeObject(wrapper);
        return go;
    }

    public static GameObject UILoadSpine(GoWrapper wrapper, int resId, Vector2 size, float scale = 100) {
        if (wrapper == null) {return null;}
        // Any previous target is destroyed first, so a wrapper holds at most one Spine object.
        if (wrapper.wrapTarget != null) {
            GameObject.Destroy(wrapper.wrapTarget);
        }
        GameObject uiSpine = SingleBase<GamePoolManager>.Instance().Spawn(resId).gameObject;
        // x is half the width and y is minus the height, placing the effect at the bottom centre
        // of the area, with z set to 1000.
        uiSpine.transform.localPosition = new Vector3(size.x / 2, -size.y, 1000);
        uiSpine.transform.localScale = new Vector3(scale, scale, scale);
        uiSpine.transform.localEulerAngles = Vector3.zero;
        wrapper.position = Vector3.zero;
        wrapper.supportStencil = true;
        wrapper.wrapTarget = uiSpine;

        return uiSpine;
    }

    public static NTexture GetNTextureByPath(string path) {

        // Resources.Load takes a path inside a Resources folder without extension; a missing
        // texture returns null instead of an NTexture.
        Texture2D texture = Resources.Load(path, typeof(Texture2D)) as Texture2D;
        if (texture != null) {
            return new NTexture(texture);
        }
        return null;
    }

    public static NTexture GetNTextureEmoji(string name) {
        return GetNTextureByPath(Global.EMOJI_NTEXTURE_TYPE + name);
    }

    public static NTexture GetNTextureHead(string name) {
        return GetNTextureByPath(Global.HEAD_NTEXTURE_TYPE + name);
    }

    public static NTexture GetNTextureImage(string name) {
        return GetNTextureByPath(Global.IMAGE_NTEXTURE_TYPE + name);
    }

    public static NTexture GetNTextureLink(string name) {
        return GetNTextureByPath(Global.LINK_NTEXTURE_TYPE + name);
    }

    private static int _notchHeight = -1;
    public static int GetNotchHeight()
    {
        // -1 means not yet read; the native value is fetched once and reused after that.
        if (_notchHeight < 0)
        {
            AndroidJavaObject NotchSupport = new AndroidJavaObject("com.teldanex.slgrogue.NotchSupport");
            if (NotchSupport == null)
            {
                Debug.LogError("NotchSupport null");
            }
            var UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            _notchHeight = NotchSupport.Call<int>("getNotchHeight", currentActivity);
        }

        Debug.Log("Notch Height:" + _notchHeight);
        //转换基于1080的高度
        return _notchHeight / 2;
    }
}
