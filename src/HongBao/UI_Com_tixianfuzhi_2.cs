/** This is a generated file. **/

namespace HongBao
{
	public class UI_Com_tixianfuzhi_2: FairyGUI.GComponent
	{
		/// <summary>
		/// Key for binding this class; CreateObject returns an instance of it only once it is
		/// bound.
		/// </summary>
		public const string URL = "ui://4e681sndwmrb2i";

		public static UI_Com_tixianfuzhi_2 CreateInstance()
		{
			return (UI_Com_tixianfuzhi_2)FairyGUI.UIPackage.CreateObject("红包", "Com_tixianfuzhi_2");
		}
	}
}
