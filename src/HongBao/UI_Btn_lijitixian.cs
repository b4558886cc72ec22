/** This is a generated file. **/

namespace HongBao
{
	public class UI_Btn_lijitixian: FairyGUI.GButton
	{
		/// <summary>
		/// Key for binding this class; CreateObject returns an instance of it only once bound.
		/// </summary>
		public const string URL = "ui://4e681sndqmgi14";

		public static UI_Btn_lijitixian CreateInstance()
		{
			return (UI_Btn_lijitixian)FairyGUI.UIPackage.CreateObject("红包", "Btn_lijitixian");
		}
	}
}
