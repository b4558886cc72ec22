/** This is a generated file. **/

namespace HongBao
{
	public class UI_InviteFriendUI: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndjqzya";

		/// <summary>
		/// Returns this class only with its package added and URL bound to it beforehand.
		/// </summary>
		public static UI_InviteFriendUI CreateInstance()
		{
			return (UI_InviteFriendUI)FairyGUI.UIPackage.CreateObject("红包", "InviteFriendUI");
		}
	}
}
