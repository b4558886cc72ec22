/** This is a generated file. **/

namespace HongBao
{
	public class UI_RedPacketCom: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndjqzyd";

		/// <summary>
		/// Creates the item by package and resource name; casting needs this class bound to URL.
		/// </summary>
		public static UI_RedPacketCom CreateInstance()
		{
			return (UI_RedPacketCom)FairyGUI.UIPackage.CreateObject("红包", "RedPacketCom");
		}
	}
}
