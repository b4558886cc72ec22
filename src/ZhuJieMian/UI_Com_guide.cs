/** This is a generated file. **/

namespace ZhuJieMian
{
	public class UI_Com_guide: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmps3h4i9k";

		/// <summary>
		/// Creates "Com_guide" from 主界面. The direct cast throws if the created object has another
		/// type.
		/// </summary>
		public static UI_Com_guide CreateInstance()
		{
			return (UI_Com_guide)FairyGUI.UIPackage.CreateObject("主界面", "Com_guide");
		}
	}
}
