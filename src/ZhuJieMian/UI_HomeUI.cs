/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Home screen whose twelve children, indices 0 through 11, are each bound to a field, most of
	/// them to other generated component types from this package.
	/// </summary>
	public class UI_HomeUI: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpi1uli2w";

		public UI_home_time m_com_level;
		public UI_build m_Img_school;
		public UI_body m_Img_body;
		public UI_home_school m_com_school;
		public UI_home_text m_com_text;
		/// <summary>
		/// Plain GList; its items are added and filled elsewhere.
		/// </summary>
		public FairyGUI.GList m_List_teacher;
		public FairyGUI.GTextField m_level_des;
		public UI_Btn_orange_1 m_btn_dati;
		public UI_Btn_orange_2 m_btn_build;
		public UI_Btn_blue_1 m_btn_kaoshi;
		public UI_Btn_green_1 m_btn_jiazhang;
		public UI_com_letter m_Letter_effect;
		public static UI_HomeUI CreateInstance()
		{
			return (UI_HomeUI)FairyGUI.UIPackage.CreateObject("主界面", "HomeUI");
		}

		public UI_HomeUI()
		{
		}

		/// <summary>
		/// The base call builds all children first. Each following cast names a concrete generated
		/// type, so if the editor changes any child's type or order, the first mismatched index
		/// throws here. For example, moving the list from 5 to 6 makes the GList cast hit a text
		/// field and fail. Fields assigned before the throw keep their values.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_com_level = (UI_home_time)GetChildAt(0);
			m_Img_school = (UI_build)GetChildAt(1);
			m_Img_body = (UI_body)GetChildAt(2);
			m_com_school = (UI_home_school)GetChildAt(3);
			m_com_text = (UI_home_text)GetChildAt(4);
			m_List_teacher = (FairyGUI.GList)GetChildAt(5);
			m_level_des = (FairyGUI.GTextField)GetChildAt(6);
			m_btn_dati = (UI_Btn_orange_1)GetChildAt(7);
			m_btn_build = (UI_Btn_orange_2)GetChildAt(8);
			m_btn_kaoshi = (UI_Btn_blue_1)GetChildAt(9);
			m_btn_jiazhang = (UI_Btn_green_1)GetChildAt(10);
			m_Letter_effect = (UI_com_letter)GetChildAt(11);
		}

        public override void Dispose()
        {
            // Unregisters from the default NotificationCenter, then disposes through the base
            // class.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
