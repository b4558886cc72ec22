/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Component class for the WaitControlUI item; it binds no children, only the URL and factory.
	/// </summary>
	public class UI_WaitControlUI: FairyGUI.GComponent
	{
		public const string URL = "ui://76o4yqjuhsv84f";

		public static UI_WaitControlUI CreateInstance()
		{
			return (UI_WaitControlUI)FairyGUI.UIPackage.CreateObject("AllGlobal", "WaitControlUI");
		}
	}
}
