/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Component class for the Click item, created by name from the AllGlobal package.
	/// </summary>
	public class UI_Click: FairyGUI.GComponent
	{
		public const string URL = "ui://76o4yqjupfj3i9j";

		public static UI_Click CreateInstance()
		{
			return (UI_Click)FairyGUI.UIPackage.CreateObject("AllGlobal", "Click");
		}
	}
}
