/** This is a generated file. **/

namespace HongBao
{
	public class UI_Btn_cunqian_1: FairyGUI.GButton
	{
		public const string URL = "ui://4e681sndjzl83l";

		/// <summary>
		/// Creates the item by package and resource name; casting needs this class bound to URL.
		/// </summary>
		public static UI_Btn_cunqian_1 CreateInstance()
		{
			return (UI_Btn_cunqian_1)FairyGUI.UIPackage.CreateObject("红包", "Btn_cunqian_1");
		}
	}
}
