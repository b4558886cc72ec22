/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// A pop-up component with no bound children, created only by URL.
	/// </summary>
	public class UI_PopRed: FairyGUI.GComponent
	{
		public const string URL = "ui://sevmwa33t7xj19";

		public static UI_PopRed CreateInstance()
		{
			return (UI_PopRed)FairyGUI.UIPackage.CreateObject("Chat", "PopRed");
		}
	}
}
