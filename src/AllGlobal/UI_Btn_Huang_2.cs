/** This is a generated file. **/

using AllGlobal;

namespace AllGlobal
{
	/// <summary>
	/// Typed button for Btn_Huang_2 that exposes an image, an icon loader, a gold amount text
	/// field, the group holding it and a further image.
	/// </summary>
	public class UI_Btn_Huang_2: FairyGUI.GButton
	{
		public const string URL = "ui://76o4yqjuwmrb1n";

		public FairyGUI.Controller c_button;
		public FairyGUI.GImage m_1;
		public FairyGUI.GLoader m_icon;
		public FairyGUI.GTextField m_glod_num;
		public FairyGUI.GGroup m_com_gold;
		public FairyGUI.GImage m_bulb;
		public static UI_Btn_Huang_2 CreateInstance()
		{
			return (UI_Btn_Huang_2)FairyGUI.UIPackage.CreateObject("AllGlobal", "Btn_Huang_2");
		}
		
		public UI_Btn_Huang_2()
		{
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			c_button = GetControllerAt(0);
			m_1 = (FairyGUI.GImage)GetChildAt(0);
			m_icon = (FairyGUI.GLoader)GetChildAt(1);
			// Index 2 has no field, so the bindings jump from 1 to 3. Adding or removing a child
			// before index 5 in the package shifts these positions and breaks the casts.
			m_glod_num = (FairyGUI.GTextField)GetChildAt(3);
			m_com_gold = (FairyGUI.GGroup)GetChildAt(4);
			m_bulb = (FairyGUI.GImage)GetChildAt(5);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

    }
}
