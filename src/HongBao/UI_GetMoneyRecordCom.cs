/** This is a generated file. **/

namespace HongBao
{
	public class UI_GetMoneyRecordCom: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndjqzy9";

		/// <summary>
		/// Without this class registered for URL, CreateObject builds a plain GComponent and the
		/// cast throws.
		/// </summary>
		public static UI_GetMoneyRecordCom CreateInstance()
		{
			return (UI_GetMoneyRecordCom)FairyGUI.UIPackage.CreateObject("红包", "GetMoneyRecordCom");
		}
	}
}
