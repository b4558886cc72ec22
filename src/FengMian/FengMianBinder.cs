/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

namespace FengMian
{
    public class FengMianBinder
    {
		public static void BindAll()
		{
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Cover.URL, typeof(UI_Cover));
        }
    }
}
