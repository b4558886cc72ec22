/** This is a generated file. **/

namespace HongBao
{
	public class UI_CunQianGuaiUI: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndui5k3r";

		/// <summary>
		/// Returns this class only with its package added and URL bound to it beforehand.
		/// </summary>
		public static UI_CunQianGuaiUI CreateInstance()
		{
			return (UI_CunQianGuaiUI)FairyGUI.UIPackage.CreateObject("红包", "CunQianGuaiUI");
		}
	}
}
