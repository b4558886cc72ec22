/** This is a generated file. **/

namespace ZhuJieMian
{
	public class UI_btn_energy_wz_3: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmppploic0";

		/// <summary>
		/// Creates "btn_energy_wz_3" from 主界面 as a button. The cast throws if the type differs.
		/// </summary>
		public static UI_btn_energy_wz_3 CreateInstance()
		{
			return (UI_btn_energy_wz_3)FairyGUI.UIPackage.CreateObject("主界面", "btn_energy_wz_3");
		}
	}
}
