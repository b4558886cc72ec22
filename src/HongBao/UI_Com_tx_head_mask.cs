/** This is a generated file. **/

namespace HongBao
{
	public class UI_Com_tx_head_mask: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndwmrb2b";

		public FairyGUI.GLoader m_loader;
		public static UI_Com_tx_head_mask CreateInstance()
		{
			return (UI_Com_tx_head_mask)FairyGUI.UIPackage.CreateObject("红包", "Com_tx_head_mask");
		}

		public UI_Com_tx_head_mask()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Takes child 1 as the loader; child 0 is left unbound, and a non-loader at index 1
			// makes the cast throw.
			m_loader = (FairyGUI.GLoader)GetChildAt(1);
		}

        public override void Dispose()
        {
            // Removes this mask from the default NotificationCenter's observers, then disposes it
            // through the base class.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
