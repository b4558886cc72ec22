/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// FairyGUI view for item shibai of package 主界面. After base.ConstructFromXML it binds a graph
	/// and two buttons at child indices 1, 2 and 3, whose casts throw if the package changes them.
	/// Dispose calls RemoveObserver for itself before base.Dispose.
	/// </summary>
	public class UI_shibai: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpka5ri6z";

		public FairyGUI.GGraph m_Img_role;
		public UI_Btn_Home_2 m_Btn_Home;
		public UI_Btn_orange_5 m_Btn_again;
		public static UI_shibai CreateInstance()
		{
			return (UI_shibai)FairyGUI.UIPackage.CreateObject("主界面", "shibai");
		}

		public UI_shibai()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_Img_role = (FairyGUI.GGraph)GetChildAt(1);
			m_Btn_Home = (UI_Btn_Home_2)GetChildAt(2);
			m_Btn_again = (UI_Btn_orange_5)GetChildAt(3);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
