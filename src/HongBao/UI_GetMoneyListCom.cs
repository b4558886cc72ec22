/** This is a generated file. **/

namespace HongBao
{
	public class UI_GetMoneyListCom: FairyGUI.GComponent
	{
		/// <summary>
		/// Key for binding this class; CreateObject returns an instance of it only once bound.
		/// </summary>
		public const string URL = "ui://4e681sndjqzy7";

		public static UI_GetMoneyListCom CreateInstance()
		{
			return (UI_GetMoneyListCom)FairyGUI.UIPackage.CreateObject("红包", "GetMoneyListCom");
		}
	}
}
