/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Component class for the WaitLoginUI item, created by name from the AllGlobal package.
	/// </summary>
	public class UI_WaitLoginUI: FairyGUI.GComponent
	{
		public const string URL = "ui://76o4yqjutyy54q";

		public static UI_WaitLoginUI CreateInstance()
		{
			return (UI_WaitLoginUI)FairyGUI.UIPackage.CreateObject("AllGlobal", "WaitLoginUI");
		}
	}
}
