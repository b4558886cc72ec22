/** This is a generated file. **/

namespace HongBao
{
	public class UI_Com_Tixian_Prog: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndyp7g2v";

		/// <summary>
		/// Creates the item by package and resource name; casting needs this class bound to URL.
		/// </summary>
		public static UI_Com_Tixian_Prog CreateInstance()
		{
			return (UI_Com_Tixian_Prog)FairyGUI.UIPackage.CreateObject("红包", "Com_Tixian_Prog");
		}
	}
}
