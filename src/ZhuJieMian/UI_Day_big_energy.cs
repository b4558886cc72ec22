/** This is a generated file. **/

namespace ZhuJieMian
{
	public class UI_Day_big_energy: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpka5ri89";

		/// <summary>
		/// Creates "Day_big_energy" from 主界面. The cast throws InvalidCastException if the created
		/// type differs.
		/// </summary>
		public static UI_Day_big_energy CreateInstance()
		{
			return (UI_Day_big_energy)FairyGUI.UIPackage.CreateObject("主界面", "Day_big_energy");
		}
	}
}
