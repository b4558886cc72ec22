/** This is a generated file. **/

namespace HongBao
{
	public class UI_GongxiHuodeUI: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndui5k3u";

		public FairyGUI.GTextField m_title;
		public FairyGUI.GTextField m_money;
		public FairyGUI.GTextField m_desc;
		public UI_Btn_shouxia m_btn_confirm;
		public static UI_GongxiHuodeUI CreateInstance()
		{
			return (UI_GongxiHuodeUI)FairyGUI.UIPackage.CreateObject("红包", "GongxiHuodeUI");
		}

		public UI_GongxiHuodeUI()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 1 to 4 bind in order: title, money and description texts, then the confirm
			// button typed as UI_Btn_shouxia; child 0 is unbound, and any reordering makes a cast
			// throw.
			m_title = (FairyGUI.GTextField)GetChildAt(1);
			m_money = (FairyGUI.GTextField)GetChildAt(2);
			m_desc = (FairyGUI.GTextField)GetChildAt(3);
			m_btn_confirm = (UI_Btn_shouxia)GetChildAt(4);
		}

        public override void Dispose()
        {
            // Leaves the default NotificationCenter before the base class disposes the popup.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
