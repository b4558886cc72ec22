/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Component class for the Com_inArmoury item, built by name from the AllGlobal package.
	/// </summary>
	public class UI_Com_inArmoury: FairyGUI.GComponent
	{
		public const string URL = "ui://76o4yqjuqt6014";

		public static UI_Com_inArmoury CreateInstance()
		{
			return (UI_Com_inArmoury)FairyGUI.UIPackage.CreateObject("AllGlobal", "Com_inArmoury");
		}
	}
}
