/** This is a generated file. **/

namespace Game
{
	public class UI_Battle: FairyGUI.GComponent
	{
		public const string URL = "ui://k2b8wq5eb8t1a0";

		public FairyGUI.GTextField m_level;
		/// <summary>
		/// Grid container; FUIWindow_BattleVO fetches its cells by a computed child index.
		/// </summary>
		public FairyGUI.GComponent m_topicMap;
		public FairyGUI.GList m_answerList;
		public AllGlobal.UI_Btn_Home m_btn_back;
		public static UI_Battle CreateInstance()
		{
			return (UI_Battle)FairyGUI.UIPackage.CreateObject("Game", "Battle");
		}

		public UI_Battle()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Fields bind by child position, so the order must stay text, grid, list, back button;
			// a shifted child makes its cast throw.
			m_level = (FairyGUI.GTextField)GetChildAt(0);
			m_topicMap = (FairyGUI.GComponent)GetChildAt(1);
			m_answerList = (FairyGUI.GList)GetChildAt(2);
			m_btn_back = (AllGlobal.UI_Btn_Home)GetChildAt(3);
		}
	}
}
