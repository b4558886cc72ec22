/** This is a generated file. **/

namespace HongBao
{
	public class UI_agreement_qianbao: FairyGUI.GButton
	{
		public const string URL = "ui://4e681sndui5k55";

		/// <summary>
		/// Without this class registered for URL, CreateObject builds a plain button and the cast
		/// throws back.
		/// </summary>
		public static UI_agreement_qianbao CreateInstance()
		{
			return (UI_agreement_qianbao)FairyGUI.UIPackage.CreateObject("红包", "agreement_qianbao");
		}
	}
}
