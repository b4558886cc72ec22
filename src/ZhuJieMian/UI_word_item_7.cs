/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Childless FairyGUI wrapper: CreateInstance builds item word_item_7 from package 主界面 and
	/// casts it here.
	/// </summary>
	public class UI_word_item_7: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpxwdci98";

		public static UI_word_item_7 CreateInstance()
		{
			return (UI_word_item_7)FairyGUI.UIPackage.CreateObject("主界面", "word_item_7");
		}
	}
}
