/** This is a generated file. **/

namespace AllGlobal
{
	public class UI_Btn_xz: FairyGUI.GButton
	{
		public const string URL = "ui://76o4yqjuyy3o50";

		/// <summary>
		/// The cast fails unless the package item is bound to this class.
		/// </summary>
		public static UI_Btn_xz CreateInstance()
		{
			return (UI_Btn_xz)FairyGUI.UIPackage.CreateObject("AllGlobal", "Btn_xz");
		}
	}
}
