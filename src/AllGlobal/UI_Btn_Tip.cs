/** This is a generated file. **/

using AllGlobal;

namespace AllGlobal
{
	/// <summary>
	/// Typed button for Btn_Tip with an image, a title text, a further image and three transitions.
	/// Child 1 has no field.
	/// </summary>
	public class UI_Btn_Tip: FairyGUI.GButton
	{
		public const string URL = "ui://76o4yqjuww5ai2e";

		public FairyGUI.Controller c_button;
		public FairyGUI.GImage m_anniu_1;
		public FairyGUI.GTextField m_title;
		public FairyGUI.GImage m_Img_video;
		public FairyGUI.Transition t_toSmall;
		public FairyGUI.Transition t_toNormal;
		public FairyGUI.Transition t_tishi;
		public static UI_Btn_Tip CreateInstance()
		{
			return (UI_Btn_Tip)FairyGUI.UIPackage.CreateObject("AllGlobal", "Btn_Tip");
		}
		
		public UI_Btn_Tip()
		{
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			c_button = GetControllerAt(0);
			m_anniu_1 = (FairyGUI.GImage)GetChildAt(0);
			// Because index 1 is skipped, the title is child 2 and m_Img_video is child 3;
			// inserting a child before them shifts both.
			m_title = (FairyGUI.GTextField)GetChildAt(2);
			m_Img_video = (FairyGUI.GImage)GetChildAt(3);
			// Transitions are bound by order 0, 1 and 2, not by name, using the same
			// three-transition layout that Btn_Home_1 binds.
			t_toSmall = GetTransitionAt(0);
			t_toNormal = GetTransitionAt(1);
			t_tishi = GetTransitionAt(2);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

    }
}
