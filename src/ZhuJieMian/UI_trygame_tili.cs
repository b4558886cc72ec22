/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Childless FairyGUI wrapper: CreateInstance builds item trygame_tili from package 主界面 and
	/// casts it here.
	/// </summary>
	public class UI_trygame_tili: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpxfjbicp";

		public static UI_trygame_tili CreateInstance()
		{
			return (UI_trygame_tili)FairyGUI.UIPackage.CreateObject("主界面", "trygame_tili");
		}
	}
}
