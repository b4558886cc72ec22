/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Plain button in the 主界面 package; CreateInstance creates a new Btn_orange_1 item.
	/// </summary>
	public class UI_Btn_orange_1: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmpven0i3l";

		public static UI_Btn_orange_1 CreateInstance()
		{
			return (UI_Btn_orange_1)FairyGUI.UIPackage.CreateObject("主界面", "Btn_orange_1");
		}
	}
}
