/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Button class for the Btn_sign item; CreateInstance builds it from the AllGlobal package.
	/// </summary>
	public class UI_Btn_sign: FairyGUI.GButton
	{
		public const string URL = "ui://76o4yqjup0vv4d";

		public static UI_Btn_sign CreateInstance()
		{
			return (UI_Btn_sign)FairyGUI.UIPackage.CreateObject("AllGlobal", "Btn_sign");
		}
	}
}
