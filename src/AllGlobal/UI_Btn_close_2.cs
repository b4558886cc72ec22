/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Button class for the Btn_close_2 item; UI_TestAdUI binds one of these as its close button.
	/// </summary>
	public class UI_Btn_close_2: FairyGUI.GButton
	{
		public const string URL = "ui://76o4yqjutirei9m";

		public static UI_Btn_close_2 CreateInstance()
		{
			return (UI_Btn_close_2)FairyGUI.UIPackage.CreateObject("AllGlobal", "Btn_close_2");
		}
	}
}
