/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// FairyGUI view for item set of package 主界面. After base.ConstructFromXML it binds eight
	/// children by fixed index, 1, 3 and 5 through 10, leaving 0, 2 and 4 unbound; a child moved or
	/// retyped in the package makes its cast throw. Dispose calls NotificationCenter's
	/// RemoveObserver for itself before base.Dispose.
	/// </summary>
	public class UI_set: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmphbgbide";

		public UI_Btn_Close m_btn_close;
		public UI_Btn_xz_2 m_btn_select;
		public UI_Btn_xz_2 m_btn_select_v;
		public FairyGUI.GButton m_btn_private;
		public FairyGUI.GButton m_btn_user;
		public FairyGUI.GTextField m_user_id;
		public UI_Btn_gm m_btn_gm;
		public FairyGUI.GTextInput m_input;
		public static UI_set CreateInstance()
		{
			return (UI_set)FairyGUI.UIPackage.CreateObject("主界面", "set");
		}

		public UI_set()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_btn_close = (UI_Btn_Close)GetChildAt(1);
			m_btn_select = (UI_Btn_xz_2)GetChildAt(3);
			m_btn_select_v = (UI_Btn_xz_2)GetChildAt(5);
			m_btn_private = (FairyGUI.GButton)GetChildAt(6);
			m_btn_user = (FairyGUI.GButton)GetChildAt(7);
			m_user_id = (FairyGUI.GTextField)GetChildAt(8);
			m_btn_gm = (UI_Btn_gm)GetChildAt(9);
			m_input = (FairyGUI.GTextInput)GetChildAt(10);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
