/** This is a generated file. **/

namespace ZhuJieMian
{
	public class UI_Com_zikuai: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpsspwi8t";

		/// <summary>
		/// Creates "Com_zikuai" from 主界面. The cast throws InvalidCastException if the created type
		/// differs.
		/// </summary>
		public static UI_Com_zikuai CreateInstance()
		{
			return (UI_Com_zikuai)FairyGUI.UIPackage.CreateObject("主界面", "Com_zikuai");
		}
	}
}
