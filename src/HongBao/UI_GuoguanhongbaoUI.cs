/** This is a generated file. **/

namespace HongBao
{
	public class UI_GuoguanhongbaoUI: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndui5k3y";

		public UI_Guoguanhongbao m_com;
		public static UI_GuoguanhongbaoUI CreateInstance()
		{
			return (UI_GuoguanhongbaoUI)FairyGUI.UIPackage.CreateObject("红包", "GuoguanhongbaoUI");
		}

		public UI_GuoguanhongbaoUI()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Wraps a single UI_Guoguanhongbao at child 1, reached through m_com; child 0 stays
			// unbound.
			m_com = (UI_Guoguanhongbao)GetChildAt(1);
		}

        public override void Dispose()
        {
            // Unregisters this wrapper from the default NotificationCenter before base disposal;
            // the wrapped UI_Guoguanhongbao carries the same removal in its own Dispose.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
