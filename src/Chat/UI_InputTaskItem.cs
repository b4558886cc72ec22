/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// One button of the task panel; it binds no children of its own.
	/// </summary>
	public class UI_InputTaskItem: FairyGUI.GButton
	{
		public const string URL = "ui://sevmwa33t7xj1o";

		public static UI_InputTaskItem CreateInstance()
		{
			return (UI_InputTaskItem)FairyGUI.UIPackage.CreateObject("Chat", "InputTaskItem");
		}
	}
}
