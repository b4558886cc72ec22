/** This is a generated file. **/

namespace HongBao
{
	public class UI_RedPacketDetailsUI: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndjqzye";

		/// <summary>
		/// Returns this class only with its package added and its URL bound to it beforehand.
		/// </summary>
		public static UI_RedPacketDetailsUI CreateInstance()
		{
			return (UI_RedPacketDetailsUI)FairyGUI.UIPackage.CreateObject("红包", "RedPacketDetailsUI");
		}
	}
}
