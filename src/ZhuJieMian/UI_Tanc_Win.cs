/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Popup with an idiom list and a home button; child 0 is left without a field.
	/// </summary>
	public class UI_Tanc_Win: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpqy9zid0";

		public FairyGUI.GList m_list_chengyu;
		public UI_Btn_Home_2 m_Btn_home;
		public static UI_Tanc_Win CreateInstance()
		{
			return (UI_Tanc_Win)FairyGUI.UIPackage.CreateObject("主界面", "Tanc_Win");
		}

		public UI_Tanc_Win()
		{
		}

		/// <summary>
		/// The base call creates the children. Indices 1 and 2 are bound and child 0 is skipped, so
		/// inserting a child before them shifts both casts.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_list_chengyu = (FairyGUI.GList)GetChildAt(1);
			m_Btn_home = (UI_Btn_Home_2)GetChildAt(2);
		}

        public override void Dispose()
        {
            // Removes this popup from the default NotificationCenter, then disposes it.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
