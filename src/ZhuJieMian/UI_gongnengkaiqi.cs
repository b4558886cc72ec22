/** This is a generated file. **/

namespace ZhuJieMian
{
	public class UI_gongnengkaiqi: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpq74ri50";

		/// <summary>
		/// Creates "gongnengkaiqi" from 主界面. The cast throws if the created type differs.
		/// </summary>
		public static UI_gongnengkaiqi CreateInstance()
		{
			return (UI_gongnengkaiqi)FairyGUI.UIPackage.CreateObject("主界面", "gongnengkaiqi");
		}
	}
}
