/** This is a generated file. **/

namespace HongBao
{
	public class UI_Btn_mine_2: FairyGUI.GButton
	{
		public const string URL = "ui://4e681sndui5k4n";

		/// <summary>
		/// Returns this class only with its package added and URL bound to it.
		/// </summary>
		public static UI_Btn_mine_2 CreateInstance()
		{
			return (UI_Btn_mine_2)FairyGUI.UIPackage.CreateObject("红包", "Btn_mine_2");
		}
	}
}
