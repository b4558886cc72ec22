/** This is a generated file. **/

namespace ZhuJieMian
{
	public class UI_list_rank: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpq1sfi6k";

		/// <summary>
		/// Creates "list_rank" from 主界面. The cast throws on a different type.
		/// </summary>
		public static UI_list_rank CreateInstance()
		{
			return (UI_list_rank)FairyGUI.UIPackage.CreateObject("主界面", "list_rank");
		}
	}
}
