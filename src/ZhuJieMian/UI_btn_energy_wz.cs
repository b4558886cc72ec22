/** This is a generated file. **/

namespace ZhuJieMian
{
	public class UI_btn_energy_wz: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmpven0i3k";

		/// <summary>
		/// Creates "btn_energy_wz" from 主界面 as a button. The cast throws if the type differs.
		/// </summary>
		public static UI_btn_energy_wz CreateInstance()
		{
			return (UI_btn_energy_wz)FairyGUI.UIPackage.CreateObject("主界面", "btn_energy_wz");
		}
	}
}
