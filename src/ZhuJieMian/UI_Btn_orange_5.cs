/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Plain button in the 主界面 package; CreateInstance creates a new Btn_orange_5 item.
	/// </summary>
	public class UI_Btn_orange_5: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmpsspwi97";

		public static UI_Btn_orange_5 CreateInstance()
		{
			return (UI_Btn_orange_5)FairyGUI.UIPackage.CreateObject("主界面", "Btn_orange_5");
		}
	}
}
