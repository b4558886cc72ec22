/** This is a generated file. **/

namespace HongBao
{
	public class UI_Com_tixianfuzhi_1: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndwmrb2f";

		/// <summary>
		/// Without this class registered for URL, CreateObject builds a plain GComponent and the
		/// cast throws.
		/// </summary>
		public static UI_Com_tixianfuzhi_1 CreateInstance()
		{
			return (UI_Com_tixianfuzhi_1)FairyGUI.UIPackage.CreateObject("红包", "Com_tixianfuzhi_1");
		}
	}
}
