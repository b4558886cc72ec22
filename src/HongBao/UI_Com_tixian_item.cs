/** This is a generated file. **/

namespace HongBao
{
	public class UI_Com_tixian_item: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndqmgi15";

		/// <summary>
		/// Returns this class only with its package added and URL bound to it beforehand.
		/// </summary>
		public static UI_Com_tixian_item CreateInstance()
		{
			return (UI_Com_tixian_item)FairyGUI.UIPackage.CreateObject("红包", "Com_tixian_item");
		}
	}
}
