/*
 * Fills a family-group detail popup for the GroupType passed in param. It fetches that group from
 * ChatManager and lists the family owner's head item, followed by one trailing add item. It then
 * configures the name, level, notice, ignore and pin rows by picking each row's c_type page. All
 * work happens in InitOnAwake, which reads param and _fui, so both must be set before it runs.
 */
using UnityEngine;
using System.Collections.Generic;
using FairyGUI;
using Chat;

public class FUIWindow_ChatFamilyVO : FUIWindowBase
{
    protected UI_ChatFamily _fui;

    GroupType type;
    ChatGroupDetails Msg;
    public override void InitOnAwake()
    {
        // param must box a GroupType, and GetGroup must return a non-null group, because
        // familyOwner is read from it below.
        type = (GroupType)param;
        Msg = SingleBase<ChatManager>.Instance().GetGroup(type);

        this._fui.m_btn_back.onClick.Set(() => { FUIPopupManager.Close(this, false); });

        int lv = 1;

        _fui.m_title.text = "家族详情Lv." + lv + "(" + lv + "/" + 20 + ")";

        int owner = this.Msg.familyOwner;
        List<int> list = new List<int>();
        list.Add(owner);
        GList gList = _fui.m_list.asList;
        // Existing items go back to the pool first, so reopening the popup does not accumulate
        // entries.
        gList.RemoveChildrenToPool();
        // Each id gets its head texture, its name and c_key page 0; the list currently holds only
        // the owner.
        for (int i = 0; i < list.Count; i++)
        {
            int p_id = list[i];
            var member = gList.AddItemFromPool() as UI_FamilyHeadItem;
            member.m_head.m_loader.texture = Global.GetNTextureHead(ChatMsgHelper.UserPoHead(p_id));
            member.m_title.text = ChatMsgHelper.UserPoName(p_id);
            member.c_key.SetSelectedIndex(0);
            member.onClick.Set(() => { });
        }

        // The add item is appended after all members, so it is always last; it uses c_key page 1
        // and a blank title.
        var add = gList.AddItemFromPool() as UI_FamilyHeadItem;
        add.c_key.SetSelectedIndex(1);
        add.onClick.Set(() => { });
        add.m_title.text = "";
        // Drag scrolling is on only above 15 items; with one owner plus the add item there are 2,
        // so it stays off.
        gList.scrollPane.touchEffect = gList.numChildren > 15;

        //名称
        _fui.m_f_name.c_type.SetSelectedIndex(0);
        _fui.m_f_name.m_name.text = ChatGroupHelper.LongTitle(this.Msg);
        _fui.m_f_name.m_btn.onClick.Set(() => { });

        //等级
        int level = 10;
        int progress = 2500;
        _fui.m_f_level.c_type.SetSelectedIndex(1);
        _fui.m_f_level.m_progress.m_text.text = level + "/" + progress;

        //公告
        _fui.m_f_notice.c_type.SetSelectedIndex(2);
        _fui.m_f_notice.m_btn.onClick.Set(() => { });

        //忽略哈拉
        bool ignore = false;
        _fui.m_f_hearless.c_type.SetSelectedIndex(3);
        _fui.m_f_hearless.m_select.selected = ignore;
        _fui.m_f_hearless.m_select.onClick.Set(() => { });

        //置顶
        _fui.m_f_totop.c_type.SetSelectedIndex(3);
        _fui.m_f_totop.m_select.onClick.Set(() => { });
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/Chat");
        UI_ChatFamily fui = UI_ChatFamily.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_ChatFamilyVO fvo = new FUIWindow_ChatFamilyVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(FairyGUI.GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_ChatFamily)window;
    }
}
