/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// A tips component with no bound children, created only by URL.
	/// </summary>
	public class UI_RedTips: FairyGUI.GComponent
	{
		public const string URL = "ui://sevmwa33t7xjv";

		public static UI_RedTips CreateInstance()
		{
			return (UI_RedTips)FairyGUI.UIPackage.CreateObject("Chat", "RedTips");
		}
	}
}
