/** This is a generated file. **/

namespace HongBao
{
	public class UI_RedPacketUI: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndjqzyc";

		/// <summary>
		/// The cast holds only when URL is mapped to this class before creation.
		/// </summary>
		public static UI_RedPacketUI CreateInstance()
		{
			return (UI_RedPacketUI)FairyGUI.UIPackage.CreateObject("红包", "RedPacketUI");
		}
	}
}
