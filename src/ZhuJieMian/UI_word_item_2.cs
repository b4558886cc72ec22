/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Childless FairyGUI wrapper: CreateInstance builds item word_item_2 from package 主界面 and
	/// casts it here.
	/// </summary>
	public class UI_word_item_2: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpww5ai2d";

		public static UI_word_item_2 CreateInstance()
		{
			return (UI_word_item_2)FairyGUI.UIPackage.CreateObject("主界面", "word_item_2");
		}
	}
}
