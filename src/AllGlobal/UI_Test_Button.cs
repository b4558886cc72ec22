/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Button class for the Test_Button item, built by name from the AllGlobal package.
	/// </summary>
	public class UI_Test_Button: FairyGUI.GButton
	{
		public const string URL = "ui://76o4yqjukuiw1";

		public static UI_Test_Button CreateInstance()
		{
			return (UI_Test_Button)FairyGUI.UIPackage.CreateObject("AllGlobal", "Test_Button");
		}
	}
}
