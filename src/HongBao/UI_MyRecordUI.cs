/** This is a generated file. **/

namespace HongBao
{
	public class UI_MyRecordUI: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndui5k4f";

		public UI_minemoney_2 m_com;
		public static UI_MyRecordUI CreateInstance()
		{
			return (UI_MyRecordUI)FairyGUI.UIPackage.CreateObject("红包", "MyRecordUI");
		}

		public UI_MyRecordUI()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 1 is the UI_minemoney_2 content; that type must be registered or this cast
			// throws.
			m_com = (UI_minemoney_2)GetChildAt(1);
		}

        public override void Dispose()
        {
            // Removes this screen from the default NotificationCenter's observers, then disposes
            // it through the base.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
