/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Childless FairyGUI wrapper: CreateInstance builds item yaoqing_energy from package 主界面 and
	/// casts it here.
	/// </summary>
	public class UI_yaoqing_energy: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpka5ri81";

		public static UI_yaoqing_energy CreateInstance()
		{
			return (UI_yaoqing_energy)FairyGUI.UIPackage.CreateObject("主界面", "yaoqing_energy");
		}
	}
}
