/** This is a generated file. **/

namespace HongBao
{
	public class UI_MyWalletUI: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndui5k4q";

		public UI_minemoney_1 m_com;
		public static UI_MyWalletUI CreateInstance()
		{
			return (UI_MyWalletUI)FairyGUI.UIPackage.CreateObject("红包", "MyWalletUI");
		}

		public UI_MyWalletUI()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Binds child 1 as the UI_minemoney_1 content; child 0 is ignored, and a different
			// type there makes the cast throw.
			m_com = (UI_minemoney_1)GetChildAt(1);
		}

        public override void Dispose()
        {
            // Unregisters from the default NotificationCenter first, then runs FairyGUI's own
            // disposal.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
