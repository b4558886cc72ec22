/** This is a generated file. **/

namespace HongBao
{
	public class UI_Btn_gbhongbao_3: FairyGUI.GButton
	{
		/// <summary>
		/// Key for binding this class; CreateObject returns an instance of it only once bound.
		/// </summary>
		public const string URL = "ui://4e681sndui5k4a";

		public static UI_Btn_gbhongbao_3 CreateInstance()
		{
			return (UI_Btn_gbhongbao_3)FairyGUI.UIPackage.CreateObject("红包", "Btn_gbhongbao_3");
		}
	}
}
