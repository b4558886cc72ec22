/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Childless FairyGUI wrapper: CreateInstance builds item list_trygameChild from package 主界面
	/// and casts it to this class.
	/// </summary>
	public class UI_list_trygameChild: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpxfjbico";

		public static UI_list_trygameChild CreateInstance()
		{
			return (UI_list_trygameChild)FairyGUI.UIPackage.CreateObject("主界面", "list_trygameChild");
		}
	}
}
