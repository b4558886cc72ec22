/** This is a generated file. **/

namespace ZhuJieMian
{
	public class UI_Com_gushi_power: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpsspwi94";

		/// <summary>
		/// Creates "Com_gushi_power" from 主界面. A created object of any other type makes the cast
		/// throw.
		/// </summary>
		public static UI_Com_gushi_power CreateInstance()
		{
			return (UI_Com_gushi_power)FairyGUI.UIPackage.CreateObject("主界面", "Com_gushi_power");
		}
	}
}
