/** This is a generated file. **/

namespace HongBao
{
	public class UI_InvitationCodeCom: FairyGUI.GComponent
	{
		/// <summary>
		/// Key for binding this class; CreateObject returns an instance of it only once it is
		/// bound.
		/// </summary>
		public const string URL = "ui://4e681sndjqzy5";

		public static UI_InvitationCodeCom CreateInstance()
		{
			return (UI_InvitationCodeCom)FairyGUI.UIPackage.CreateObject("红包", "InvitationCodeCom");
		}
	}
}
