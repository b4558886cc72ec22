/** This is a generated file. **/

namespace HongBao
{
	public class UI_GetMoneyListUI: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndjqzy6";

		/// <summary>
		/// Without this class registered for URL, CreateObject builds a plain GComponent and the
		/// cast throws.
		/// </summary>
		public static UI_GetMoneyListUI CreateInstance()
		{
			return (UI_GetMoneyListUI)FairyGUI.UIPackage.CreateObject("红包", "GetMoneyListUI");
		}
	}
}
