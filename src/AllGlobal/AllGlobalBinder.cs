/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

namespace AllGlobal
{
    /// <summary>
    /// Registers the AllGlobal package's custom classes with FairyGUI's object factory. Items
    /// created from the package then come out as these typed classes rather than as plain
    /// GComponent or GButton objects.
    /// </summary>
    public class AllGlobalBinder
    {
		/// <summary>
		/// Must run before any of these items is built, either directly through a CreateInstance
		/// method or as a child inside another component. Otherwise UIPackage.CreateObject yields
		/// the base FairyGUI type, and the casts in CreateInstance and ConstructFromXML throw
		/// InvalidCastException. The calls do not depend on each other, so their order does not
		/// matter. Each call maps one package item URL to one type, which the factory creates
		/// through its public parameterless constructor.
		/// </summary>
		public static void BindAll()
		{
			// Entries that pass a class's URL constant use the same string that the class itself
			// declares. Entries with a literal string must match the item's URL in the package
			// exactly.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_blue.URL, typeof(UI_Btn_blue));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjuyy3o50", typeof(UI_Btn_xz));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Jujue.URL, typeof(UI_Btn_Jujue));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjutirei9l", typeof(UI_TestAdUI));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Right.URL, typeof(UI_Btn_Right));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Home.URL, typeof(UI_Btn_Home));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Lv_1.URL, typeof(UI_Btn_Lv_1));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjuqt6016", typeof(UI_Com_wuqi_bottom));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Lv_2.URL, typeof(UI_Btn_Lv_2));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_word_item_6.URL, typeof(UI_word_item_6));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Add.URL, typeof(UI_Btn_Add));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjuyy3o54", typeof(UI_Com_icon_bz));
			// UI_Btn_Tixian casts its child 0 to UI_Com_tixian, so that cast depends on this entry
			// being in place before a Btn_Tixian is built.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjuubrk46", typeof(UI_Com_tixian));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Left.URL, typeof(UI_Btn_Left));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjuqt6013", typeof(UI_Com_wuqi));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Set.URL, typeof(UI_Btn_Set));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjup0vv4d", typeof(UI_Btn_sign));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjui1uli2v", typeof(UI_ProgressBar2));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Hui_1.URL, typeof(UI_Btn_Hui_1));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjutirei9m", typeof(UI_Btn_close_2));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjuqt6014", typeof(UI_Com_inArmoury));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjukuiw1", typeof(UI_Test_Button));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Music.URL, typeof(UI_Btn_Music));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Hui_2.URL, typeof(UI_Btn_Hui_2));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjupfj3i9j", typeof(UI_Click));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjuqmgi1g", typeof(UI_Com_icon));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Home_1.URL, typeof(UI_Btn_Home_1));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjuqt604", typeof(UI_Btn_inAchievement));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjuqt6019", typeof(UI_Btn_miian_bottom));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Redpaper.URL, typeof(UI_Btn_Redpaper));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjurji84j", typeof(UI_Btn_close));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjujj3m3m", typeof(UI_GoldBarCom));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Huang_4.URL, typeof(UI_Btn_Huang_4));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjuhsv84f", typeof(UI_WaitControlUI));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_word_item.URL, typeof(UI_word_item));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Tixian.URL, typeof(UI_Btn_Tixian));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjua3dji9s", typeof(UI_SoleDialogPopupUI));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjuqt601e", typeof(UI_Btn_inArmoury));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Huang_2.URL, typeof(UI_Btn_Huang_2));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjukuiw0", typeof(UI_WaitUI));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjufz8oi9o", typeof(UI_guanggaoUI));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Tip.URL, typeof(UI_Btn_Tip));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_AutoCloseTipUI.URL, typeof(UI_AutoCloseTipUI));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Btn_Huang_1.URL, typeof(UI_Btn_Huang_1));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjutyy54q", typeof(UI_WaitLoginUI));
			// UI_word_item casts its child 0 to UI_word_bg. Without this entry that child would be
			// a plain component, and the cast in UI_word_item.ConstructFromXML would fail.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://76o4yqjutjrzi20", typeof(UI_word_bg));
        }
    }
}
