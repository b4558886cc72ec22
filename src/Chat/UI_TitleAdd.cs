/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// A title-bar add button with no bound children, created only by URL.
	/// </summary>
	public class UI_TitleAdd: FairyGUI.GButton
	{
		public const string URL = "ui://sevmwa33t7xjq";

		public static UI_TitleAdd CreateInstance()
		{
			return (UI_TitleAdd)FairyGUI.UIPackage.CreateObject("Chat", "TitleAdd");
		}
	}
}
