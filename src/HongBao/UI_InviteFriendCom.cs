/** This is a generated file. **/

namespace HongBao
{
	public class UI_InviteFriendCom: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndjqzyb";

		/// <summary>
		/// The cast holds only when URL is mapped to this class before creation.
		/// </summary>
		public static UI_InviteFriendCom CreateInstance()
		{
			return (UI_InviteFriendCom)FairyGUI.UIPackage.CreateObject("红包", "InviteFriendCom");
		}
	}
}
