/** This is a generated file. **/

namespace ZhuJieMian
{
	public class UI_Com_story_zikuai: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpsspwi92";

		/// <summary>
		/// Creates "Com_story_zikuai" from 主界面. A created object of any other type makes the cast
		/// throw.
		/// </summary>
		public static UI_Com_story_zikuai CreateInstance()
		{
			return (UI_Com_story_zikuai)FairyGUI.UIPackage.CreateObject("主界面", "Com_story_zikuai");
		}
	}
}
