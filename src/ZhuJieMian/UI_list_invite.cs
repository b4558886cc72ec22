/** This is a generated file. **/

namespace ZhuJieMian
{
	public class UI_list_invite: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpka5ri80";

		/// <summary>
		/// Creates "list_invite" from 主界面. The cast throws if the created type differs.
		/// </summary>
		public static UI_list_invite CreateInstance()
		{
			return (UI_list_invite)FairyGUI.UIPackage.CreateObject("主界面", "list_invite");
		}
	}
}
