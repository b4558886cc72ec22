/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Component class for the guanggaoUI item, built by name from the AllGlobal package.
	/// </summary>
	public class UI_guanggaoUI: FairyGUI.GComponent
	{
		public const string URL = "ui://76o4yqjufz8oi9o";

		public static UI_guanggaoUI CreateInstance()
		{
			return (UI_guanggaoUI)FairyGUI.UIPackage.CreateObject("AllGlobal", "guanggaoUI");
		}
	}
}
