/*
 * Confirmation popup for a sign, like or task action chosen by the ChatTipsType in param.
 * InitOnAwake selects the c_type page by the enum's integer value and fills the texts with fixed
 * reward numbers. It binds the left button to Close and the right button to Click. Click shows a
 * tip naming the action and then closes the popup.
 */
using UnityEngine;
using FairyGUI;
using Chat;

public class FUIWindow_ChatTipsVO : FUIWindowBase
{
    protected UI_ChatTips _fui;

    ChatTipsType type;
    public override void InitOnAwake()
    {
        // param must box a ChatTipsType, or the cast throws.
        this.type = (ChatTipsType)this.param;
        // The page index is the enum's integer value, so the enum order must match the page order.
        this._fui.c_type.SetSelectedIndex((int)this.type);
        _fui.m_left.text = "知道了";
        _fui.m_btn_left.onClick.Set(this.Close);

        _fui.m_btn_right.onClick.Set(this.Click);
        if (this.type == ChatTipsType.Sign)
        {
            int dayExtra = 10;
            int dayGold = 100;

            _fui.m_title.text = "打卡";
            _fui.m_desc.text = "打卡即可获得\n家族经验X" + dayExtra + "、金币X" + dayGold;
            _fui.m_right.text = "打卡";

        }
        else if (this.type == ChatTipsType.Like)
        {
            int expNum = 100;
            int goldNum = 100;

            _fui.m_title.text = "点赞";
            _fui.m_desc.text = "点赞即可获得\n家族经验X" + expNum + "、金币X" + goldNum;
            // The Like branch writes m_right2, while Sign and Task write m_right.
            _fui.m_right2.text = "点赞";

        }
        else if (this.type == ChatTipsType.Task)
        {
            int redNum = 10;
            int goldNum = 200;
            int exp = 50;
            int progress = 0;
            int sum = 10;

            _fui.m_title.text = "家族任务";
            _fui.m_task1.text = "领取" + redNum + "次红包";
            _fui.m_task2.text = "金币X" + goldNum + " 经验X" + exp;
            // With progress 0 and sum 10, the label ends with "(0/10)".
            _fui.m_right.text = "领取任务" + "(" + progress + "/" + sum + ")";

        }
    }

    private void Click()
    {
        // A type outside these three shows no tip but still closes the popup.
        switch (this.type)
        {
            case ChatTipsType.Sign:
                UIUtils.ShowAutoTip("打卡");
                break;
            case ChatTipsType.Like:
                UIUtils.ShowAutoTip("点赞");
                break;
            case ChatTipsType.Task:
                UIUtils.ShowAutoTip("领取任务");
                break;
        }
        this.Close();
    }

    private void Close()
    {
        FUIPopupManager.Close(this, false);
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/Chat");
        UI_ChatTips fui = UI_ChatTips.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_ChatTipsVO fvo = new FUIWindow_ChatTipsVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(FairyGUI.GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_ChatTips)window;
    }
}
