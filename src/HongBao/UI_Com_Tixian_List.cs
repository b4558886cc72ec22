/** This is a generated file. **/

namespace HongBao
{
	public class UI_Com_Tixian_List: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndyp7g2s";

		/// <summary>
		/// Without this class registered for URL, CreateObject builds a plain GComponent and the
		/// cast throws.
		/// </summary>
		public static UI_Com_Tixian_List CreateInstance()
		{
			return (UI_Com_Tixian_List)FairyGUI.UIPackage.CreateObject("红包", "Com_Tixian_List");
		}
	}
}
