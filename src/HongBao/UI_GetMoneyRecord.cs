/** This is a generated file. **/

namespace HongBao
{
	public class UI_GetMoneyRecord: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndjqzy8";

		/// <summary>
		/// Returns this class only with its package added and URL bound to it beforehand.
		/// </summary>
		public static UI_GetMoneyRecord CreateInstance()
		{
			return (UI_GetMoneyRecord)FairyGUI.UIPackage.CreateObject("红包", "GetMoneyRecord");
		}
	}
}
