/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Plain button in the 主界面 package; CreateInstance creates a new Btn_Close item.
	/// </summary>
	public class UI_Btn_Close: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmpq1sfi55";

		public static UI_Btn_Close CreateInstance()
		{
			return (UI_Btn_Close)FairyGUI.UIPackage.CreateObject("主界面", "Btn_Close");
		}
	}
}
