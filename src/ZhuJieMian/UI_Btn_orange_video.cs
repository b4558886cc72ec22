/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Plain button in the 主界面 package; CreateInstance creates a new Btn_orange_video item from it.
	/// </summary>
	public class UI_Btn_orange_video: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmpug5mi9w";

		public static UI_Btn_orange_video CreateInstance()
		{
			return (UI_Btn_orange_video)FairyGUI.UIPackage.CreateObject("主界面", "Btn_orange_video");
		}
	}
}
