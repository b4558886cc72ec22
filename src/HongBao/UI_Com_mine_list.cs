/** This is a generated file. **/

namespace HongBao
{
	public class UI_Com_mine_list: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndui5k4l";

		public FairyGUI.GTextField m_money;
		public FairyGUI.GTextField m_time;
		public FairyGUI.GTextField m_state;
		public static UI_Com_mine_list CreateInstance()
		{
			return (UI_Com_mine_list)FairyGUI.UIPackage.CreateObject("红包", "Com_mine_list");
		}

		public UI_Com_mine_list()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 1 to 3 become m_money, m_time and m_state; child 0 stays unbound, and a
			// non-text child at these positions makes its cast throw.
			m_money = (FairyGUI.GTextField)GetChildAt(1);
			m_time = (FairyGUI.GTextField)GetChildAt(2);
			m_state = (FairyGUI.GTextField)GetChildAt(3);
		}

        public override void Dispose()
        {
            // Drops this item as an observer of the default NotificationCenter, then lets the base
            // class dispose it.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
