/** This is a generated file. **/

using AllGlobal;

namespace AllGlobal
{
	/// <summary>
	/// Typed button for Btn_Tixian whose child 0 is itself a custom component, UI_Com_tixian.
	/// </summary>
	public class UI_Btn_Tixian: FairyGUI.GButton
	{
		public const string URL = "ui://76o4yqjuubrk47";

		public FairyGUI.Controller c_button;
		public UI_Com_tixian m_icon;
		public static UI_Btn_Tixian CreateInstance()
		{
			return (UI_Btn_Tixian)FairyGUI.UIPackage.CreateObject("AllGlobal", "Btn_Tixian");
		}
		
		public UI_Btn_Tixian()
		{
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			c_button = GetControllerAt(0);
			// This cast holds only if BindAll registered UI_Com_tixian before this button was
			// built. Otherwise child 0 is a plain component and the cast throws.
			m_icon = (UI_Com_tixian)GetChildAt(0);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

    }
}
