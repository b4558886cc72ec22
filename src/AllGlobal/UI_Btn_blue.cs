/** This is a generated file. **/

using AllGlobal;

namespace AllGlobal
{
	/// <summary>
	/// Typed button for Btn_blue that exposes its first controller and the image at child 0.
	/// </summary>
	public class UI_Btn_blue: FairyGUI.GButton
	{
		public const string URL = "ui://76o4yqjua3dji9t";

		public FairyGUI.Controller c_button;
		public FairyGUI.GImage m_icon;
		public static UI_Btn_blue CreateInstance()
		{
			// Yields null if no package named AllGlobal has been added. The cast requires BindAll
			// to have mapped URL to this class.
			return (UI_Btn_blue)FairyGUI.UIPackage.CreateObject("AllGlobal", "Btn_blue");
		}
		
		public UI_Btn_blue()
		{
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			c_button = GetControllerAt(0);
			m_icon = (FairyGUI.GImage)GetChildAt(0);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

    }
}
