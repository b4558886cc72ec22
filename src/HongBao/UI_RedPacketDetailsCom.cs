/** This is a generated file. **/

namespace HongBao
{
	public class UI_RedPacketDetailsCom: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndjqzyf";

		/// <summary>
		/// Key for binding this class; CreateObject returns an instance of it only once it is
		/// bound.
		/// </summary>
		public static UI_RedPacketDetailsCom CreateInstance()
		{
			return (UI_RedPacketDetailsCom)FairyGUI.UIPackage.CreateObject("红包", "RedPacketDetailsCom");
		}
	}
}
