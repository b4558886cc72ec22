/** This is a generated file. **/

namespace HongBao
{
	public class UI_Btn_xianetixian: FairyGUI.GButton
	{
		public const string URL = "ui://4e681sndwmrb2e";

		/// <summary>
		/// Without this class registered for URL, CreateObject builds a plain button and the cast
		/// throws.
		/// </summary>
		public static UI_Btn_xianetixian CreateInstance()
		{
			return (UI_Btn_xianetixian)FairyGUI.UIPackage.CreateObject("红包", "Btn_xianetixian");
		}
	}
}
