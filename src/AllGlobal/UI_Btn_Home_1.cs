/** This is a generated file. **/

using AllGlobal;

namespace AllGlobal
{
	/// <summary>
	/// Typed button for Btn_Home_1 that also exposes three of the component's transitions for
	/// callers to play.
	/// </summary>
	public class UI_Btn_Home_1: FairyGUI.GButton
	{
		public const string URL = "ui://76o4yqjui1uli2s";

		public FairyGUI.Controller c_button;
		public FairyGUI.GImage m_anniu_1;
		public FairyGUI.Transition t_toSmall;
		public FairyGUI.Transition t_toNormal;
		public FairyGUI.Transition t_tishi;
		public static UI_Btn_Home_1 CreateInstance()
		{
			return (UI_Btn_Home_1)FairyGUI.UIPackage.CreateObject("AllGlobal", "Btn_Home_1");
		}
		
		public UI_Btn_Home_1()
		{
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			c_button = GetControllerAt(0);
			m_anniu_1 = (FairyGUI.GImage)GetChildAt(0);
			// Transitions are taken by index, not by name, so t_toSmall, t_toNormal and t_tishi
			// hold whatever sits at positions 0, 1 and 2. Reordering them in the package swaps the
			// fields without any error.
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
