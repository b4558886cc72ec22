/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Progress bar class for the ProgressBar2 item, so it keeps GProgressBar's value handling.
	/// </summary>
	public class UI_ProgressBar2: FairyGUI.GProgressBar
	{
		public const string URL = "ui://76o4yqjui1uli2v";

		public static UI_ProgressBar2 CreateInstance()
		{
			return (UI_ProgressBar2)FairyGUI.UIPackage.CreateObject("AllGlobal", "ProgressBar2");
		}
	}
}
