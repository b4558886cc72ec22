/** This is a generated file. **/

namespace HongBao
{
	public class UI_Btn_fanhui_black: FairyGUI.GButton
	{
		public const string URL = "ui://4e681sndqmgi16";

		/// <summary>
		/// Without this class registered for URL, CreateObject builds a plain button and the cast
		/// throws.
		/// </summary>
		public static UI_Btn_fanhui_black CreateInstance()
		{
			return (UI_Btn_fanhui_black)FairyGUI.UIPackage.CreateObject("红包", "Btn_fanhui_black");
		}
	}
}
