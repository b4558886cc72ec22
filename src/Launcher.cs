/*
 * Start boots in a fixed order: the binders and the explicit UI_EditorUI extension all run before
 * any package item is created, since UIObjectFactory picks a class at creation; UI/FengMian is
 * added before the Cover interface shows, and manager setup precedes the loading coroutine.
 */
using FairyGUI;
using UnityEngine;

/// <summary>
/// The first scene's script: binds the UI packages, shows the cover and starts loading.
/// </summary>
public class Launcher : MonoBehaviour
{
    void Start()
    {
        AllGlobal.AllGlobalBinder.BindAll();
        Chat.ChatBinder.BindAll();
        HongBao.HongBaoBinder.BindAll();
        ZhuJieMian.ZhuJieMianBinder.BindAll();
        UIObjectFactory.SetPackageItemExtension(ZhuJieMian.UI_EditorUI.URL, typeof(ZhuJieMian.UI_EditorUI));
        Game.GameBinder.BindAll();
        FengMian.FengMianBinder.BindAll();

        UIPackage.AddPackage("UI/FengMian");
        FUIManager.ShowIF(FUIInterfaceId.Cover);
        Global.PlayGameBGM(GameState.Home);
        FUIPopupManager.Show(FUIWindowId.TestAdUI);

        ADDataManager.SetUIDelgate();
        SingleBase<RedPackManager>.Instance().Init();
        UIUtils.SetConfig();
        SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(UIUtils.LoadingRes());
    }
}
