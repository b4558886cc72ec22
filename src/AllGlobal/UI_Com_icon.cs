/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Component class for the Com_icon item; it binds no children, so it adds no fields.
	/// </summary>
	public class UI_Com_icon: FairyGUI.GComponent
	{
		public const string URL = "ui://76o4yqjuqmgi1g";

		public static UI_Com_icon CreateInstance()
		{
			return (UI_Com_icon)FairyGUI.UIPackage.CreateObject("AllGlobal", "Com_icon");
		}
	}
}
