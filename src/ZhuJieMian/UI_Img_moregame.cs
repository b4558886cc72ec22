/** This is a generated file. **/

namespace ZhuJieMian
{
	public class UI_Img_moregame: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpnn63ic3";

		/// <summary>
		/// Creates "Img_moregame" from 主界面. The cast throws if the created type differs.
		/// </summary>
		public static UI_Img_moregame CreateInstance()
		{
			return (UI_Img_moregame)FairyGUI.UIPackage.CreateObject("主界面", "Img_moregame");
		}
	}
}
