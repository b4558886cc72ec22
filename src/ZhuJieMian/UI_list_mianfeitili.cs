/** This is a generated file. **/

namespace ZhuJieMian
{
	public class UI_list_mianfeitili: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpnwv3ias";

		/// <summary>
		/// Creates "list_mianfeitili" from 主界面. The direct cast throws if the created type differs.
		/// </summary>
		public static UI_list_mianfeitili CreateInstance()
		{
			return (UI_list_mianfeitili)FairyGUI.UIPackage.CreateObject("主界面", "list_mianfeitili");
		}
	}
}
