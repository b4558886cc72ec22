using FairyGUI;

namespace Chat
{
    public class ChatBinder
    {
        /// <summary>
        /// Each call only records a mapping, so the order of the lines here does not matter. What
        /// matters is that all of them run before the package's components are built. Child types
        /// need registering too: UI_ChatUI, for example, casts its children to UI_Title and
        /// UI_TalkField during its own construction.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_InputAdd.URL, typeof(UI_InputAdd));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33t7xj19", typeof(UI_PopRed));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyListCheck.URL, typeof(UI_FamilyListCheck));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33t7xjv", typeof(UI_RedTips));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa3311stj4p", typeof(UI_TalkBack_1));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33t7xj1c", typeof(UI_Title));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33lxd239", typeof(UI_TalkItemSystem));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33t7xjq", typeof(UI_TitleAdd));
			UIObjectFactory.SetPackageItemExtension(UI_Emoji.URL, typeof(UI_Emoji));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33t7xj16", typeof(UI_TitleMenu));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33t7xjm", typeof(UI_TitleTixian));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33t7xjz", typeof(UI_TalkBack));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyHead.URL, typeof(UI_FamilyHead));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33t7xj17", typeof(UI_TitleWarn));
			UIObjectFactory.SetPackageItemExtension(UI_ChatTips.URL, typeof(UI_ChatTips));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33t7xjw", typeof(UI_HeadIcons));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33t7xj10", typeof(UI_InputField));
			UIObjectFactory.SetPackageItemExtension(UI_InputEmoji.URL, typeof(UI_InputEmoji));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33lxd22r", typeof(UI_TalkItemText));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33t7xj18", typeof(UI_PopCounting));
			UIObjectFactory.SetPackageItemExtension(UI_TalkItem.URL, typeof(UI_TalkItem));
			UIObjectFactory.SetPackageItemExtension(UI_ChatRegulation.URL, typeof(UI_ChatRegulation));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33t7xj1q", typeof(UI_InputFieldEdit));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33lxd22x", typeof(UI_TalkItemHongbao));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33t7xjs", typeof(UI_GroupItem));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33t7xj1d", typeof(UI_InputSend));
			UIObjectFactory.SetPackageItemExtension(UI_FamliyListItem.URL, typeof(UI_FamliyListItem));
			UIObjectFactory.SetPackageItemExtension(UI_BtnChatTips.URL, typeof(UI_BtnChatTips));
			UIObjectFactory.SetPackageItemExtension(UI_ChatFamily.URL, typeof(UI_ChatFamily));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33t7xj1r", typeof(UI_InputFieldTask));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33lxd230", typeof(UI_TalkItemLink));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33lxd22p", typeof(UI_TalkItemHead));
			UIObjectFactory.SetPackageItemExtension(UI_ChatUI.URL, typeof(UI_ChatUI));
			UIObjectFactory.SetPackageItemExtension(UI_BtnGetNormal.URL, typeof(UI_BtnGetNormal));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33t7xj1o", typeof(UI_InputTaskItem));
			UIObjectFactory.SetPackageItemExtension(UI_BottomUI.URL, typeof(UI_BottomUI));
			UIObjectFactory.SetPackageItemExtension(UI_ChatMainBtn.URL, typeof(UI_ChatMainBtn));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyHeadItem.URL, typeof(UI_FamilyHeadItem));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33nwbk1s", typeof(UI_InputFieldEmoji));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyListProg.URL, typeof(UI_FamilyListProg));
			UIObjectFactory.SetPackageItemExtension(UI_ChatMain.URL, typeof(UI_ChatMain));
			UIObjectFactory.SetPackageItemExtension("ui://sevmwa33t7xj11", typeof(UI_TalkField));
			UIObjectFactory.SetPackageItemExtension(UI_BtnGetTreble.URL, typeof(UI_BtnGetTreble));
        }
    }
}
