/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Component class for the Com_icon_bz item; CreateInstance casts the created object to this
	/// class.
	/// </summary>
	public class UI_Com_icon_bz: FairyGUI.GComponent
	{
		public const string URL = "ui://76o4yqjuyy3o54";

		public static UI_Com_icon_bz CreateInstance()
		{
			return (UI_Com_icon_bz)FairyGUI.UIPackage.CreateObject("AllGlobal", "Com_icon_bz");
		}
	}
}
