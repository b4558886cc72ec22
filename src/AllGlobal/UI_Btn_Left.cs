/** This is a generated file. **/

using AllGlobal;

namespace AllGlobal
{
	/// <summary>
	/// Typed button for Btn_Left that exposes its first controller and two image children, bound by
	/// position.
	/// </summary>
	public class UI_Btn_Left: FairyGUI.GButton
	{
		public const string URL = "ui://76o4yqjuwmrb1p";

		public FairyGUI.Controller c_button;
		public FairyGUI.GImage m_icon;
		public FairyGUI.GImage m_bulb;
		public static UI_Btn_Left CreateInstance()
		{
			return (UI_Btn_Left)FairyGUI.UIPackage.CreateObject("AllGlobal", "Btn_Left");
		}
		
		public UI_Btn_Left()
		{
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			c_button = GetControllerAt(0);
			// Both children must be images. The fields follow child order 0 and 1, not names, so
			// swapping the two in the package swaps what m_icon and m_bulb refer to without any
			// error.
			m_icon = (FairyGUI.GImage)GetChildAt(0);
			m_bulb = (FairyGUI.GImage)GetChildAt(1);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

    }
}
