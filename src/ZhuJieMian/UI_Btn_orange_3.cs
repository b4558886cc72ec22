/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Plain button in the 主界面 package; CreateInstance creates a new Btn_orange_3 item.
	/// </summary>
	public class UI_Btn_orange_3: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmpq1sfi5h";

		public static UI_Btn_orange_3 CreateInstance()
		{
			return (UI_Btn_orange_3)FairyGUI.UIPackage.CreateObject("主界面", "Btn_orange_3");
		}
	}
}
