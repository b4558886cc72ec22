/** This is a generated file. **/

namespace HongBao
{
	public class UI_Com_Tixian_Cond: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndambp2z";

		/// <summary>
		/// Returns this class only with its package added and URL bound to it beforehand.
		/// </summary>
		public static UI_Com_Tixian_Cond CreateInstance()
		{
			return (UI_Com_Tixian_Cond)FairyGUI.UIPackage.CreateObject("红包", "Com_Tixian_Cond");
		}
	}
}
