/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Panel with an idiom list, a home button and a next button; child 0 has no field.
	/// </summary>
	public class UI_jiesuan: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpven0i3r";

		public FairyGUI.GList m_list_chengyu;
		public UI_Btn_Home_2 m_Btn_home;
		/// <summary>
		/// Typed as UI_Next, a generated button class.
		/// </summary>
		public UI_Next m_Btn_next;
		public static UI_jiesuan CreateInstance()
		{
			return (UI_jiesuan)FairyGUI.UIPackage.CreateObject("主界面", "jiesuan");
		}

		public UI_jiesuan()
		{
		}

		/// <summary>
		/// The base call creates the children. Indices 1 to 3 are cast to fixed types and index 0
		/// is skipped, so a reorder makes the first mismatched cast throw.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_list_chengyu = (FairyGUI.GList)GetChildAt(1);
			m_Btn_home = (UI_Btn_Home_2)GetChildAt(2);
			m_Btn_next = (UI_Next)GetChildAt(3);
		}

        public override void Dispose()
        {
            // Clears observer entries, then disposes the panel.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
