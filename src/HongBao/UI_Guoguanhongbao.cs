/** This is a generated file. **/

namespace HongBao
{
	public class UI_Guoguanhongbao: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndui5k3z";

		public FairyGUI.GLoader m_head;
		public FairyGUI.GTextField m_name;
		public FairyGUI.GTextField m_desc;
		public UI_Btn_gbhongbao_lingqu m_btn_open;
		public UI_Btn_guanbi m_btn_close;
		public static UI_Guoguanhongbao CreateInstance()
		{
			return (UI_Guoguanhongbao)FairyGUI.UIPackage.CreateObject("红包", "Guoguanhongbao");
		}

		public UI_Guoguanhongbao()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Binds children 1 to 5 by position: head loader, name and description texts, the open
			// button as UI_Btn_gbhongbao_lingqu and the close button as UI_Btn_guanbi; those two
			// types need their own registration for these casts to hold.
			m_head = (FairyGUI.GLoader)GetChildAt(1);
			m_name = (FairyGUI.GTextField)GetChildAt(2);
			m_desc = (FairyGUI.GTextField)GetChildAt(3);
			m_btn_open = (UI_Btn_gbhongbao_lingqu)GetChildAt(4);
			m_btn_close = (UI_Btn_guanbi)GetChildAt(5);
		}

        public override void Dispose()
        {
            // Removes itself from the default NotificationCenter, then disposes through the base.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
