/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Childless FairyGUI wrapper: CreateInstance builds item mianfeitili from package 主界面 and
	/// casts it here.
	/// </summary>
	public class UI_mianfeitili: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpnwv3iag";

		public static UI_mianfeitili CreateInstance()
		{
			return (UI_mianfeitili)FairyGUI.UIPackage.CreateObject("主界面", "mianfeitili");
		}
	}
}
