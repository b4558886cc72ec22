/** This is a generated file. **/

namespace HongBao
{
	public class UI_Btn_mine_3: FairyGUI.GButton
	{
		public const string URL = "ui://4e681sndui5k52";

		/// <summary>
		/// Creates the item by package and resource name; casting needs this class bound.
		/// </summary>
		public static UI_Btn_mine_3 CreateInstance()
		{
			return (UI_Btn_mine_3)FairyGUI.UIPackage.CreateObject("红包", "Btn_mine_3");
		}
	}
}
