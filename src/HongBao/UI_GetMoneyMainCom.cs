/** This is a generated file. **/

namespace HongBao
{
	public class UI_GetMoneyMainCom: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndjqzy3";

		/// <summary>
		/// Creates the item by package and resource name; casting needs this class bound to URL.
		/// </summary>
		public static UI_GetMoneyMainCom CreateInstance()
		{
			return (UI_GetMoneyMainCom)FairyGUI.UIPackage.CreateObject("红包", "GetMoneyMainCom");
		}
	}
}
