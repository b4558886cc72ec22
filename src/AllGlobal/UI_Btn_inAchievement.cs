/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Button class for Btn_inAchievement; CreateInstance needs the AllGlobal package loaded, since
	/// it looks the item up there by name.
	/// </summary>
	public class UI_Btn_inAchievement: FairyGUI.GButton
	{
		public const string URL = "ui://76o4yqjuqt604";

		public static UI_Btn_inAchievement CreateInstance()
		{
			return (UI_Btn_inAchievement)FairyGUI.UIPackage.CreateObject("AllGlobal", "Btn_inAchievement");
		}
	}
}
