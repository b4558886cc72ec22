/** This is a generated file. **/

namespace HongBao
{
	public class UI_Btn_fuzhi: FairyGUI.GButton
	{
		public const string URL = "ui://4e681sndwmrb2h";

		/// <summary>
		/// Creates the item by package and resource name; casting needs this class bound to URL.
		/// </summary>
		public static UI_Btn_fuzhi CreateInstance()
		{
			return (UI_Btn_fuzhi)FairyGUI.UIPackage.CreateObject("红包", "Btn_fuzhi");
		}
	}
}
