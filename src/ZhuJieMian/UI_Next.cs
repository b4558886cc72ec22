/** This is a generated file. **/

namespace ZhuJieMian
{
	public class UI_Next: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmpi1uli2g";

		public static UI_Next CreateInstance()
		{
			return (UI_Next)FairyGUI.UIPackage.CreateObject("主界面", "Next");
		}
	}
}
