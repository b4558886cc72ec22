/** This is a generated file. **/

namespace HongBao
{
	public class UI_Btn_Jiesuanxieyi: FairyGUI.GButton
	{
		public const string URL = "ui://4e681sndh98t2r";

		/// <summary>
		/// Without this class registered for URL, CreateObject builds a plain button and the cast
		/// throws.
		/// </summary>
		public static UI_Btn_Jiesuanxieyi CreateInstance()
		{
			return (UI_Btn_Jiesuanxieyi)FairyGUI.UIPackage.CreateObject("红包", "Btn_Jiesuanxieyi");
		}
	}
}
