/** This is a generated file. **/

namespace HongBao
{
	public class UI_Com_Tixian_Disc: FairyGUI.GComponent
	{
		/// <summary>
		/// Key for binding this class; CreateObject returns an instance of it only once bound.
		/// </summary>
		public const string URL = "ui://4e681sndambp30";

		public static UI_Com_Tixian_Disc CreateInstance()
		{
			return (UI_Com_Tixian_Disc)FairyGUI.UIPackage.CreateObject("红包", "Com_Tixian_Disc");
		}
	}
}
