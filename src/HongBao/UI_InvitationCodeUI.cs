/** This is a generated file. **/

namespace HongBao
{
	public class UI_InvitationCodeUI: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndjqzy4";

		/// <summary>
		/// Creates the item by package and resource name; casting needs this class bound to URL.
		/// </summary>
		public static UI_InvitationCodeUI CreateInstance()
		{
			return (UI_InvitationCodeUI)FairyGUI.UIPackage.CreateObject("红包", "InvitationCodeUI");
		}
	}
}
