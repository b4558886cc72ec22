/** This is a generated file. **/

namespace HongBao
{
	public class UI_ProgressBar1: FairyGUI.GProgressBar
	{
		public const string URL = "ui://4e681sndwmrb1y";

		/// <summary>
		/// Without URL mapped to this class, a plain GProgressBar comes back and the cast throws.
		/// </summary>
		public static UI_ProgressBar1 CreateInstance()
		{
			return (UI_ProgressBar1)FairyGUI.UIPackage.CreateObject("红包", "ProgressBar1");
		}
	}
}
