/** This is a generated file. **/

namespace HongBao
{
	public class UI_Btn_agree: FairyGUI.GButton
	{
		public const string URL = "ui://4e681sndqmgi10";

		public FairyGUI.GImage m_icon;
		public static UI_Btn_agree CreateInstance()
		{
			return (UI_Btn_agree)FairyGUI.UIPackage.CreateObject("红包", "Btn_agree");
		}

		public UI_Btn_agree()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 0 is left unbound; only child 1 is taken, and it must be an image or the cast
			// throws.
			m_icon = (FairyGUI.GImage)GetChildAt(1);
		}

        public override void Dispose()
        {
            // Removes this button from the default NotificationCenter's observers before FairyGUI
            // tears it down.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
