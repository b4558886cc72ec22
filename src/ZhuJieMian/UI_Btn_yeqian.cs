/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Plain button in the 主界面 package; CreateInstance creates a new Btn_yeqian item.
	/// </summary>
	public class UI_Btn_yeqian: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmpq1sfi6m";

		public static UI_Btn_yeqian CreateInstance()
		{
			return (UI_Btn_yeqian)FairyGUI.UIPackage.CreateObject("主界面", "Btn_yeqian");
		}
	}
}
