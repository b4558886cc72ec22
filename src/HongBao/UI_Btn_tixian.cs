/** This is a generated file. **/

namespace HongBao
{
	public class UI_Btn_tixian: FairyGUI.GButton
	{
		public const string URL = "ui://4e681sndqmgi1e";

		/// <summary>
		/// Returns this class only with its package added and URL bound to it.
		/// </summary>
		public static UI_Btn_tixian CreateInstance()
		{
			return (UI_Btn_tixian)FairyGUI.UIPackage.CreateObject("红包", "Btn_tixian");
		}
	}
}
