/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Component class for the WaitUI item; CreateInstance casts the created object to this class.
	/// </summary>
	public class UI_WaitUI: FairyGUI.GComponent
	{
		public const string URL = "ui://76o4yqjukuiw0";

		public static UI_WaitUI CreateInstance()
		{
			return (UI_WaitUI)FairyGUI.UIPackage.CreateObject("AllGlobal", "WaitUI");
		}
	}
}
