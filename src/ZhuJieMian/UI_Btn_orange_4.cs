/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Plain button in the 主界面 package; CreateInstance creates a new Btn_orange_4 item.
	/// </summary>
	public class UI_Btn_orange_4: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmpka5ri8g";

		public static UI_Btn_orange_4 CreateInstance()
		{
			return (UI_Btn_orange_4)FairyGUI.UIPackage.CreateObject("主界面", "Btn_orange_4");
		}
	}
}
