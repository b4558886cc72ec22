/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Popup with an idiom list, a home button, a share button and a guide overlay; child 0 gets no
	/// field.
	/// </summary>
	public class UI_Tanc_Over: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpia8iida";

		/// <summary>
		/// Plain GList, filled elsewhere.
		/// </summary>
		public FairyGUI.GList m_list_chengyu;
		public UI_Btn_Home_2 m_Btn_home;
		public UI_Btn_orange_6 m_Btn_share;
		public UI_Com_guide m_guide;
		public static UI_Tanc_Over CreateInstance()
		{
			return (UI_Tanc_Over)FairyGUI.UIPackage.CreateObject("主界面", "Tanc_Over");
		}

		public UI_Tanc_Over()
		{
		}

		/// <summary>
		/// The base call creates the children first. Binding starts at index 1, so child 0 stays
		/// reachable only through GetChildAt. Indices 1 to 4 must keep this order and these types,
		/// or the casts throw.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_list_chengyu = (FairyGUI.GList)GetChildAt(1);
			m_Btn_home = (UI_Btn_Home_2)GetChildAt(2);
			m_Btn_share = (UI_Btn_orange_6)GetChildAt(3);
			m_guide = (UI_Com_guide)GetChildAt(4);
		}

        public override void Dispose()
        {
            // Removes this popup's observer entries before disposing.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
