/*
 * Shows the wallet: balance texts, the user's name and avatar, and a list of withdrawal options.
 * RefreshList rebuilds the rows from the red-packet manager's withdraw data and selects a default
 * row, whose index is kept in the static defSelectIndex across openings. Withdrawing needs a
 * selected row and the agreement toggle on. A successful withdrawal posts the refresh notification
 * this window observes, which redraws the balances through NotifRefreshUser.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using BXFramework;
using DG.Tweening;
using HongBao;
using UnityEngine.Networking;

public class FUIWindow_MyWalletUIVO : FUIWindowBase
{

    Action _closeAction;

    protected HongBao.UI_MyWalletUI _fui;

    /// <summary>
    /// Starts true, so the agreement counts as accepted until the toggle is clicked.
    /// </summary>
    bool isReadAgreement = true;

    List<UI_Btn_mine_list> list = new List<UI_Btn_mine_list>();

    /// <summary>
    /// Last avatar URL requested; a new download starts only when the user's URL differs from it.
    /// </summary>
    string url = "";

    public override void InitOnAwake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this,NotifRefreshUser, "redpack_NOTIF_REFRESH_USER");

        _fui.m_com.m_Btn_guanbi.onClick.Add(delegate
        {
            FUIPopupManager.Close(this);
            if (_closeAction != null)
            {
                _closeAction();
            }
        });
        
        // Rows are matched by Po.id, so every row sharing the clicked row's id is selected and the
        // last one becomes _selectItem.
        _fui.m_com.m_list.onClickItem.Add(delegate(EventContext context)
        {
            UI_Btn_mine_list item = (UI_Btn_mine_list) context.data;
            list.ForEach(delegate(UI_Btn_mine_list item1)
            {
                if (item1.Po.id==item.Po.id)
                {
                    item1.Select();
                    SetSelect(item1);
                }
                else
                {
                    item1.UnSelect();
                }
            });
        });

        _fui.m_com.m_btn_txjl.onClick.Add(delegate 
        {
            FUIPopupManager.Show(FUIWindowId.MyRecordUI);
        });
        
        _fui.m_com.m_btn_bindwechat.onClick.Add(delegate
        {
            // Binding needs the manager instance and a user. On success the withdraw list is
            // fetched again and the rows are rebuilt from it; otherwise the returned description
            // is shown.
            if (TeldanexRedPacketManager.Instance && TeldanexRedPacketManager.Instance.User != null)
            {
                UIUtils.ShowWait();
                Statistics.ClickBindingWechat();
                TeldanexRedPacketManager.Instance.WechatAuth(delegate(int type, string desc, BXUserInfo userInf)
                {
                    UIUtils.HideWait();
                    if (type == 1)
                    {
                        UIUtils.ShowAutoTip("绑定成功");
                        TeldanexRedPacketManager.Instance.AutoWithdaweGetList(delegate
                        {
                            RefreshList();
                        });
                        Statistics.BindingWechatSucceed();

                    }
                    else
                    {
                        UIUtils.ShowAutoTip(desc);
                    }
                });
            }
            else
            {
                UIUtils.ShowAutoTip("请认检查网络或重启游戏！");
            }
        });

        _fui.m_com.m_btn_agree.onClick.Add(delegate
        {
            isReadAgreement = !isReadAgreement;
            _fui.m_com.m_btn_agree.m_icon.visible = isReadAgreement;
        });
        
       _fui.m_com.m_btn_agreement.onClick.Add(delegate
        {
            TeldanexRedPacketManager.Instance.OpenJxAgreement("https://agreement.example/protocol/settlement-agreement.html");
        });
       
       _fui.m_com.m_Btn_lingqu.onClick.Add(OnDrawDeposits);
       
       _fui.m_com.m_teach_touch.visible = false;
    }

    /// <summary>
    /// Also resets _selectItem, so a row is selected again only through the default rules below.
    /// </summary>
    void RefreshList()
    {
        _selectItem = null;
        // `list` is cleared with the rows, so the click handler walks only the rows shown.
        list.Clear();
        _fui.m_com.m_list.RemoveChildren();
        if (TeldanexRedPacketManager.Instance != null && TeldanexRedPacketManager.Instance.WithdrawListData != null)
        {
            for (var j = 0; j < TeldanexRedPacketManager.Instance.WithdrawListData.Length; j++)
            {
                // In the SDK test mode, rows whose money divided by 10000 is under 100 are
                // skipped; for example money "500000" gives 50 and is hidden. money must be an
                // integer string, or int.Parse throws.
                if (SingleBase<OnlineParamManager>.Instance().IsTeldanexSdkTestMode()&&
                    int.Parse(TeldanexRedPacketManager.Instance.WithdrawListData[j].money)/10000f<100f) continue;
                var item = (UI_Btn_mine_list) _fui.m_com.m_list.AddItemFromPool();
                item.SetItem(TeldanexRedPacketManager.Instance.WithdrawListData[j], j);
                list.Add(item);
                // j is the index in the withdraw data, not the row position. A row is also
                // selected when its tagtype is 1; if several rows match, the last one becomes
                // _selectItem.
                if (defSelectIndex == j || item.Po.tagtype==1)
                {
                    item.Select();
                    SetSelect(item);
                }
            }
        }
    }


    /// <summary>
    /// Static, so the chosen option is remembered for later openings; -1 matches no j, leaving only
    /// rows with tagtype 1 selected.
    /// </summary>
    private static int defSelectIndex = 0;

    private UI_Btn_mine_list _selectItem;

    void SetSelect(UI_Btn_mine_list item)
    {
        _selectItem = item;
        if (item == null)
        {
            defSelectIndex = -1;
            return;
        }
        
        defSelectIndex = item.index;
    }

    /// <summary>
    /// param, when given, is taken as the close callback run after the close button closes the
    /// window.
    /// </summary>
    public override void ReStart()
    {
        if (param!=null)
        {
            _closeAction = (Action) param;
        }

        _fui.m_com.m_touxiang.m_head.m_loader.url = "";

        _fui.m_com.m_list.RemoveChildren();
        
        RefreshList();
        
        NotifRefreshUser();
        
        // Plays the tips transition only when the red-packet manager reports that withdrawing is
        // possible.
        if (SingleBase<RedPackManager>.Instance().CanTixian())
        {
            _fui.m_com.t_Tips.Play();
        }
    }

    /// <summary>
    /// The optional parameter lets this run both as the notification handler and as a direct call.
    /// The name is replaced only when a non-empty username exists.
    /// </summary>
    void NotifRefreshUser(Notification notif=null)
    {
        if (TeldanexRedPacketManager.Instance && TeldanexRedPacketManager.Instance.User != null)
        {
            if (TeldanexRedPacketManager.Instance.User.username != null &&
                !TeldanexRedPacketManager.Instance.User.username.Equals(""))
            {
                _fui.m_com.m_btn_bindwechat.m_btn_bindwechat.text =
                    TeldanexRedPacketManager.Instance.User.username;
            }
        }

        _fui.m_com.m_Text_hbj.text = SingleBase<RedPackManager>.Instance().GetUIAllMoney() + "红包卷";
        
        _fui.m_com.m_Text_qian.text = "约" + SingleBase<RedPackManager>.Instance().CoverAboutRMB() + "元";

        if (TeldanexRedPacketManager.Instance && TeldanexRedPacketManager.Instance.User != null)
        {
            if (TeldanexRedPacketManager.Instance.User.headimgurl != null &&
                !TeldanexRedPacketManager.Instance.User.headimgurl.Equals("") &&
                url!=TeldanexRedPacketManager.Instance.User.headimgurl)
            {
                // url is updated before the download finishes, so a failed download is not retried
                // until the user's URL changes.
                url = TeldanexRedPacketManager.Instance.User.headimgurl;
                SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(GetHeadTexture(url));
            }
        }
    }
    
    /// <summary>
    /// The using block disposes the request after the texture is read. On an error only the message
    /// is logged and the avatar is left unchanged.
    /// </summary>
    IEnumerator GetHeadTexture(string url)
    {
        using (UnityWebRequest uwr = UnityWebRequestTexture.GetTexture(url))
        {
            yield return uwr.SendWebRequest();

            if (uwr.isNetworkError || uwr.isHttpError)
            {
                Debug.Log(uwr.error);
            }
            else
            {
                Texture2D content = DownloadHandlerTexture.GetContent(uwr);
                _fui.m_com.m_touxiang.m_head.m_loader.texture = new NTexture(content);
                _fui.m_com.m_touxiang.m_head.m_loader.fill = FillType.Scale;
            }
        }
    }
    
    /// <summary>
    /// Checks run in order: a row must be selected, then the agreement accepted. Each failure shows
    /// a tip and returns before any request is sent.
    /// </summary>
    void OnDrawDeposits()
    {
        if (_selectItem == null)
        {
            UIUtils.ShowAutoTip("请选择一个进行提现！");
            return;
        }

        if (!isReadAgreement)
        {
            UIUtils.ShowAutoTip("请认真阅读结算协议，并同意！");
            return;
        }

        Statistics.ClickTixianBtn(_selectItem.Po.money);
        
        UIUtils.ShowWait();
        TeldanexRedPacketManager.Instance.WithdrawMoney(_selectItem.Po.id, delegate(int type, string desc)
        {
            UIUtils.HideWait();
            Debug.Log("WithdrawMoney:" + desc);
            UIUtils.ShowAutoTip(desc);
            if (type == 1)
            {
                // This notification reaches NotifRefreshUser through the observer added in
                // InitOnAwake, refreshing the balances.
                NotificationCenter.DefaultCenter().PostNotification("redpack_NOTIF_REFRESH_USER");
                if (_selectItem != null)
                {
                    Statistics.TixianSucceed(_selectItem.Po.money);
                    _selectItem.SubNum();
                    _selectItem.RefreshUI();
                    SingleBase<RedPackManager>.Instance().PushUIWithdrawMonty(_selectItem.Po.money);
                    ChatSendUtil.SendCityHongbao();

                    // The comment prompt opens once: isOpenComment is set and saved right after it
                    // starts, so later first-withdrawal checks skip it.
                    if (SingleBase<RedPackManager>.Instance().FirstTiXian())
                    {
                        if (!UserDataManager.User.isOpenComment)
                        {
                            SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(FirstOpenChannelComment());
                            UserDataManager.User.isOpenComment = true;
                            UserDataManager.SaveUser();
                        }
                    }
                    // A locked row is deselected, which also clears the remembered default.
                    if (_selectItem.isLock)
                    {
                        SetSelect(null);
                    }
                }
            }
        });
        
    }

    public static IEnumerator FirstOpenChannelComment()
    {
        yield return new WaitForSeconds(1);
        BXSDK.OpenChannelComment();
        Statistics.OpenAppstoreComment(false);
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/HongBao");
        HongBao.UI_MyWalletUI ctrl = HongBao.UI_MyWalletUI.CreateInstance();
        GRoot.inst.AddChild(ctrl);
        FUIWindow_MyWalletUIVO window = new FUIWindow_MyWalletUIVO();
        window.SetWindow(ctrl);
        return window;
    }

    /// <summary>
    /// Stores the typed view that every handler reads through _fui.
    /// </summary>
    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (HongBao.UI_MyWalletUI) window;
    }

   
    
}
