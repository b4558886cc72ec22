/** This is a generated file. **/

namespace HongBao
{
	public class UI_Btn_guanbi: FairyGUI.GButton
	{
		public const string URL = "ui://4e681sndqmgi1b";

		/// <summary>
		/// The cast holds only when URL is mapped to this class before creation.
		/// </summary>
		public static UI_Btn_guanbi CreateInstance()
		{
			return (UI_Btn_guanbi)FairyGUI.UIPackage.CreateObject("红包", "Btn_guanbi");
		}
	}
}
