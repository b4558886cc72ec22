/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Plain button in the 主界面 package; CreateInstance creates a new Btn_orange_small item from it.
	/// </summary>
	public class UI_Btn_orange_small: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmpnwv3iav";

		public static UI_Btn_orange_small CreateInstance()
		{
			return (UI_Btn_orange_small)FairyGUI.UIPackage.CreateObject("主界面", "Btn_orange_small");
		}
	}
}
