/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Childless FairyGUI wrapper: CreateInstance builds item texiao from package 主界面, cast to this
	/// class.
	/// </summary>
	public class UI_texiao: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpta1hi9d";

		public static UI_texiao CreateInstance()
		{
			return (UI_texiao)FairyGUI.UIPackage.CreateObject("主界面", "texiao");
		}
	}
}
