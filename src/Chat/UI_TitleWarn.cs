/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// A title-bar warn button with no bound children, created only by URL.
	/// </summary>
	public class UI_TitleWarn: FairyGUI.GButton
	{
		public const string URL = "ui://sevmwa33t7xj17";

		public static UI_TitleWarn CreateInstance()
		{
			return (UI_TitleWarn)FairyGUI.UIPackage.CreateObject("Chat", "TitleWarn");
		}
	}
}
