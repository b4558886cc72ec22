/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// The send button; it binds no children, so it has no ConstructFromXML override.
	/// </summary>
	public class UI_InputSend: FairyGUI.GButton
	{
		public const string URL = "ui://sevmwa33t7xj1d";

		public static UI_InputSend CreateInstance()
		{
			return (UI_InputSend)FairyGUI.UIPackage.CreateObject("Chat", "InputSend");
		}
	}
}
