/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Button class for the Btn_close item; CreateInstance builds one by name from the AllGlobal
	/// package.
	/// </summary>
	public class UI_Btn_close: FairyGUI.GButton
	{
		public const string URL = "ui://76o4yqjurji84j";

		public static UI_Btn_close CreateInstance()
		{
			return (UI_Btn_close)FairyGUI.UIPackage.CreateObject("AllGlobal", "Btn_close");
		}
	}
}
