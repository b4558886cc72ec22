/** This is a generated file. **/

namespace ZhuJieMian
{
	public class UI_list_rank_me: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpq1sfi6o";

		/// <summary>
		/// Creates "list_rank_me" from 主界面. The cast throws if the created type differs.
		/// </summary>
		public static UI_list_rank_me CreateInstance()
		{
			return (UI_list_rank_me)FairyGUI.UIPackage.CreateObject("主界面", "list_rank_me");
		}
	}
}
