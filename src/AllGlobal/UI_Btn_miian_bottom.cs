/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Button class for the Btn_miian_bottom item; the name passed to CreateObject must match the
	/// package item's name.
	/// </summary>
	public class UI_Btn_miian_bottom: FairyGUI.GButton
	{
		public const string URL = "ui://76o4yqjuqt6019";

		public static UI_Btn_miian_bottom CreateInstance()
		{
			return (UI_Btn_miian_bottom)FairyGUI.UIPackage.CreateObject("AllGlobal", "Btn_miian_bottom");
		}
	}
}
