/** This is a generated file. **/

namespace HongBao
{
	public class UI_Btn_gbhongbao_lingqu: FairyGUI.GButton
	{
		public const string URL = "ui://4e681sndui5k46";

		/// <summary>
		/// Creates the item by package and resource name; the cast needs this class bound to URL
		/// first.
		/// </summary>
		public static UI_Btn_gbhongbao_lingqu CreateInstance()
		{
			return (UI_Btn_gbhongbao_lingqu)FairyGUI.UIPackage.CreateObject("红包", "Btn_gbhongbao_lingqu");
		}
	}
}
