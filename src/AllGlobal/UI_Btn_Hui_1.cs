/** This is a generated file. **/

using AllGlobal;

namespace AllGlobal
{
	/// <summary>
	/// Typed button for Btn_Hui_1, with the same child layout as the other image-plus-loader
	/// buttons: an image at index 0 and a GLoader at index 1.
	/// </summary>
	public class UI_Btn_Hui_1: FairyGUI.GButton
	{
		public const string URL = "ui://76o4yqjuqmgi1j";

		public FairyGUI.Controller c_button;
		public FairyGUI.GImage m_1;
		public FairyGUI.GLoader m_icon;
		public static UI_Btn_Hui_1 CreateInstance()
		{
			return (UI_Btn_Hui_1)FairyGUI.UIPackage.CreateObject("AllGlobal", "Btn_Hui_1");
		}
		
		public UI_Btn_Hui_1()
		{
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			c_button = GetControllerAt(0);
			m_1 = (FairyGUI.GImage)GetChildAt(0);
			m_icon = (FairyGUI.GLoader)GetChildAt(1);
		}

        public override void Dispose()
        {
            // Observer removal on the shared default NotificationCenter runs before base.Dispose,
            // while the button is still intact.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

    }
}
