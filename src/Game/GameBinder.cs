/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

namespace Game
{
    public class GameBinder
    {
		public static void BindAll()
		{
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Battle.URL, typeof(UI_Battle));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_AutoVideoUI.URL, typeof(UI_AutoVideoUI));
        }
    }
}
