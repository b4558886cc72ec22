/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Button class for the Btn_inArmoury item, built by name from the AllGlobal package and cast
	/// here.
	/// </summary>
	public class UI_Btn_inArmoury: FairyGUI.GButton
	{
		public const string URL = "ui://76o4yqjuqt601e";

		public static UI_Btn_inArmoury CreateInstance()
		{
			return (UI_Btn_inArmoury)FairyGUI.UIPackage.CreateObject("AllGlobal", "Btn_inArmoury");
		}
	}
}
