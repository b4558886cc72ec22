/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Childless FairyGUI wrapper: CreateInstance builds item tiliman from package 主界面, cast to
	/// this class.
	/// </summary>
	public class UI_tiliman: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpnh0pia0";

		public static UI_tiliman CreateInstance()
		{
			return (UI_tiliman)FairyGUI.UIPackage.CreateObject("主界面", "tiliman");
		}
	}
}
