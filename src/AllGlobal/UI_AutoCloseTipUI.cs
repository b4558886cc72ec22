/** This is a generated file. **/

using AllGlobal;
using FairyGUI;

namespace AllGlobal
{
	/// <summary>
	/// Typed component for AutoCloseTipUI that exposes a text field and a group, both found by
	/// their position among the component's children.
	/// </summary>
	public class UI_AutoCloseTipUI: FairyGUI.GComponent
	{
		public const string URL = "ui://76o4yqjuh9wd48";

		public FairyGUI.GTextField m_text;
		public FairyGUI.GGroup m_tips;
		public static UI_AutoCloseTipUI CreateInstance()
		{
			return (UI_AutoCloseTipUI)FairyGUI.UIPackage.CreateObject("AllGlobal", "AutoCloseTipUI");
		}
		
		public UI_AutoCloseTipUI()
		{
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 0 has no field. The fields follow child order in the package, so a different
			// child type at index 1 or 2 makes these casts throw InvalidCastException.
			m_text = (FairyGUI.GTextField)GetChildAt(1);
			m_tips = (FairyGUI.GGroup)GetChildAt(2);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

    }
}
