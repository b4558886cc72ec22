/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Plain button in the 主界面 package; CreateInstance creates a new Btn_gm item.
	/// </summary>
	public class UI_Btn_gm: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmpmw89idv";

		public static UI_Btn_gm CreateInstance()
		{
			return (UI_Btn_gm)FairyGUI.UIPackage.CreateObject("主界面", "Btn_gm");
		}
	}
}
