/** This is a generated file. **/

namespace HongBao
{
	public class UI_ClockInTaskUI: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndjqzyg";

		/// <summary>
		/// Creates the item by package and resource name; casting needs this class bound to URL.
		/// </summary>
		public static UI_ClockInTaskUI CreateInstance()
		{
			return (UI_ClockInTaskUI)FairyGUI.UIPackage.CreateObject("红包", "ClockInTaskUI");
		}
	}
}
