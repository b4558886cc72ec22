/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// A pop-up component that binds no children and is only created by URL.
	/// </summary>
	public class UI_PopCounting: FairyGUI.GComponent
	{
		public const string URL = "ui://sevmwa33t7xj18";

		public static UI_PopCounting CreateInstance()
		{
			return (UI_PopCounting)FairyGUI.UIPackage.CreateObject("Chat", "PopCounting");
		}
	}
}
