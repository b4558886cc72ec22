/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Panel with a close button, a city text, a city list and a change button; child 0 has no
	/// field.
	/// </summary>
	public class UI_dingwei: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpgareidx";

		public UI_Btn_Close m_Btn_close;
		public FairyGUI.GTextField m_Text_city;
		/// <summary>
		/// Plain GList, populated elsewhere.
		/// </summary>
		public FairyGUI.GList m_List_city;
		public UI_Btn_blue_2 m_Btn_change;
		public static UI_dingwei CreateInstance()
		{
			return (UI_dingwei)FairyGUI.UIPackage.CreateObject("主界面", "dingwei");
		}

		public UI_dingwei()
		{
		}

		/// <summary>
		/// The base call creates the children. Binding starts at index 1, leaving child 0 unnamed.
		/// Each of indices 1 to 4 must keep its position and type, or its cast throws during
		/// construction.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_Btn_close = (UI_Btn_Close)GetChildAt(1);
			m_Text_city = (FairyGUI.GTextField)GetChildAt(2);
			m_List_city = (FairyGUI.GList)GetChildAt(3);
			m_Btn_change = (UI_Btn_blue_2)GetChildAt(4);
		}

        public override void Dispose()
        {
            // Removes this panel from the default NotificationCenter, then disposes it.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
