/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Plain button in the 主界面 package; CreateInstance creates a new Btn_green_1 item.
	/// </summary>
	public class UI_Btn_green_1: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmpka5ri75";

		public static UI_Btn_green_1 CreateInstance()
		{
			return (UI_Btn_green_1)FairyGUI.UIPackage.CreateObject("主界面", "Btn_green_1");
		}
	}
}
