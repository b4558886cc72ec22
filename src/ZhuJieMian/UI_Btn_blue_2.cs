/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Plain button in the 主界面 package; CreateInstance creates a new Btn_blue_2 item.
	/// </summary>
	public class UI_Btn_blue_2: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmpka5ri7z";

		public static UI_Btn_blue_2 CreateInstance()
		{
			return (UI_Btn_blue_2)FairyGUI.UIPackage.CreateObject("主界面", "Btn_blue_2");
		}
	}
}
