/** This is a generated file. **/

namespace HongBao
{
	public class UI_Com_tx_head: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndwmrb2c";

		public UI_Com_tx_head_mask m_head;
		public static UI_Com_tx_head CreateInstance()
		{
			return (UI_Com_tx_head)FairyGUI.UIPackage.CreateObject("红包", "Com_tx_head");
		}

		public UI_Com_tx_head()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 0 must be a UI_Com_tx_head_mask, so that type must be bound too or the cast
			// throws.
			m_head = (UI_Com_tx_head_mask)GetChildAt(0);
		}

        public override void Dispose()
        {
            // Unregisters from the default NotificationCenter first, then runs the base disposal.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
