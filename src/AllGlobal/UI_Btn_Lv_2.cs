/** This is a generated file. **/

using AllGlobal;

namespace AllGlobal
{
	/// <summary>
	/// Typed button for Btn_Lv_2. It matches Btn_Lv_1's layout plus a third image child at index 2.
	/// </summary>
	public class UI_Btn_Lv_2: FairyGUI.GButton
	{
		public const string URL = "ui://76o4yqjuwmrb1u";

		public FairyGUI.Controller c_button;
		public FairyGUI.GImage m_1;
		public FairyGUI.GLoader m_icon;
		public FairyGUI.GImage m_bulb;
		public static UI_Btn_Lv_2 CreateInstance()
		{
			return (UI_Btn_Lv_2)FairyGUI.UIPackage.CreateObject("AllGlobal", "Btn_Lv_2");
		}
		
		public UI_Btn_Lv_2()
		{
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The lookups need at least one controller and three children on this component;
			// otherwise GetControllerAt or GetChildAt throws for an out-of-range index.
			c_button = GetControllerAt(0);
			m_1 = (FairyGUI.GImage)GetChildAt(0);
			m_icon = (FairyGUI.GLoader)GetChildAt(1);
			m_bulb = (FairyGUI.GImage)GetChildAt(2);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

    }
}
