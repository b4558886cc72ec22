/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Plain button in the 主界面 package; CreateInstance creates a new Btn_Home_2 item.
	/// </summary>
	public class UI_Btn_Home_2: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmpven0i4l";

		public static UI_Btn_Home_2 CreateInstance()
		{
			return (UI_Btn_Home_2)FairyGUI.UIPackage.CreateObject("主界面", "Btn_Home_2");
		}
	}
}
