/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// A title-bar menu button with no bound children, created only by URL.
	/// </summary>
	public class UI_TitleMenu: FairyGUI.GButton
	{
		public const string URL = "ui://sevmwa33t7xj16";

		public static UI_TitleMenu CreateInstance()
		{
			return (UI_TitleMenu)FairyGUI.UIPackage.CreateObject("Chat", "TitleMenu");
		}
	}
}
