/** This is a generated file. **/

namespace HongBao
{
	public class UI_Btn_shouxia: FairyGUI.GButton
	{
		public const string URL = "ui://4e681sndqmgi19";

		/// <summary>
		/// The cast holds only when URL is mapped to this class before creation.
		/// </summary>
		public static UI_Btn_shouxia CreateInstance()
		{
			return (UI_Btn_shouxia)FairyGUI.UIPackage.CreateObject("红包", "Btn_shouxia");
		}
	}
}
