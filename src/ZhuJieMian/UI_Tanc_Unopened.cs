/** This is a generated file. **/

namespace ZhuJieMian
{
	public class UI_Tanc_Unopened: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpq74ri54";

		/// <summary>
		/// Creates "Tanc_Unopened" from 主界面. The cast throws if the created type differs.
		/// </summary>
		public static UI_Tanc_Unopened CreateInstance()
		{
			return (UI_Tanc_Unopened)FairyGUI.UIPackage.CreateObject("主界面", "Tanc_Unopened");
		}
	}
}
