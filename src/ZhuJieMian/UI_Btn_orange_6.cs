/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Plain button in the 主界面 package; CreateInstance creates a new Btn_orange_6 item.
	/// </summary>
	public class UI_Btn_orange_6: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmppploic2";

		public static UI_Btn_orange_6 CreateInstance()
		{
			return (UI_Btn_orange_6)FairyGUI.UIPackage.CreateObject("主界面", "Btn_orange_6");
		}
	}
}
