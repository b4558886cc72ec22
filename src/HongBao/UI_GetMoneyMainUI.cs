/** This is a generated file. **/

namespace HongBao
{
	public class UI_GetMoneyMainUI: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndjqzy2";

		/// <summary>
		/// The cast holds only when URL is mapped to this class before creation.
		/// </summary>
		public static UI_GetMoneyMainUI CreateInstance()
		{
			return (UI_GetMoneyMainUI)FairyGUI.UIPackage.CreateObject("红包", "GetMoneyMainUI");
		}
	}
}
