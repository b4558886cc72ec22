/** This is a generated file. **/

namespace HongBao
{
	public class UI_ClickMoney: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndui5k56";

		/// <summary>
		/// The cast holds only when URL is mapped to this class before creation.
		/// </summary>
		public static UI_ClickMoney CreateInstance()
		{
			return (UI_ClickMoney)FairyGUI.UIPackage.CreateObject("红包", "ClickMoney");
		}
	}
}
