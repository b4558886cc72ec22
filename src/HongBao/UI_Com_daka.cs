/** This is a generated file. **/

namespace HongBao
{
	public class UI_Com_daka: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndwmrb1z";

		/// <summary>
		/// The cast holds only when URL is mapped to this class before creation.
		/// </summary>
		public static UI_Com_daka CreateInstance()
		{
			return (UI_Com_daka)FairyGUI.UIPackage.CreateObject("红包", "Com_daka");
		}
	}
}
