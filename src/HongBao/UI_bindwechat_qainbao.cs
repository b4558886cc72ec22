/** This is a generated file. **/

namespace HongBao
{
	public class UI_bindwechat_qainbao: FairyGUI.GButton
	{
		public const string URL = "ui://4e681sndui5k54";

		/// <summary>
		/// Though named like a button, this is child 1 cast as a text field.
		/// </summary>
		public FairyGUI.GTextField m_btn_bindwechat;
		public static UI_bindwechat_qainbao CreateInstance()
		{
			return (UI_bindwechat_qainbao)FairyGUI.UIPackage.CreateObject("红包", "bindwechat_qainbao");
		}

		public UI_bindwechat_qainbao()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Only child 1 is bound; if it is not a text field, the cast throws.
			m_btn_bindwechat = (FairyGUI.GTextField)GetChildAt(1);
		}

        public override void Dispose()
        {
            // Drops this button from the default NotificationCenter's observers before the base
            // dispose runs.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
