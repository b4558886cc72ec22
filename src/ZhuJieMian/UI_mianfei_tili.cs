/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Childless FairyGUI wrapper: CreateInstance builds item mianfei_tili from package 主界面 and
	/// casts it here.
	/// </summary>
	public class UI_mianfei_tili: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpnwv3iat";

		public static UI_mianfei_tili CreateInstance()
		{
			return (UI_mianfei_tili)FairyGUI.UIPackage.CreateObject("主界面", "mianfei_tili");
		}
	}
}
