/** This is a generated file. **/

namespace HongBao
{
	public class UI_Btn_cunqian_3: FairyGUI.GButton
	{
		public const string URL = "ui://4e681sndjzl83o";

		/// <summary>
		/// Returns this class only with its package added and URL bound to it beforehand.
		/// </summary>
		public static UI_Btn_cunqian_3 CreateInstance()
		{
			return (UI_Btn_cunqian_3)FairyGUI.UIPackage.CreateObject("红包", "Btn_cunqian_3");
		}
	}
}
