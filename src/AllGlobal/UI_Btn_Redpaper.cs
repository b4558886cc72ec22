/** This is a generated file. **/

using AllGlobal;

namespace AllGlobal
{
	/// <summary>
	/// Typed button for Btn_Redpaper with an icon image, a background image and a text field, bound
	/// at children 0, 1 and 2.
	/// </summary>
	public class UI_Btn_Redpaper: FairyGUI.GButton
	{
		public const string URL = "ui://76o4yqjuqmgi1m";

		public FairyGUI.Controller c_button;
		public FairyGUI.GImage m_icon;
		public FairyGUI.GImage m_bg;
		public FairyGUI.GTextField m_redpackCount;
		public static UI_Btn_Redpaper CreateInstance()
		{
			return (UI_Btn_Redpaper)FairyGUI.UIPackage.CreateObject("AllGlobal", "Btn_Redpaper");
		}
		
		public UI_Btn_Redpaper()
		{
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			c_button = GetControllerAt(0);
			m_icon = (FairyGUI.GImage)GetChildAt(0);
			m_bg = (FairyGUI.GImage)GetChildAt(1);
			// m_redpackCount is whatever child sits at index 2; if that child is not a text field,
			// this cast throws.
			m_redpackCount = (FairyGUI.GTextField)GetChildAt(2);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

    }
}
