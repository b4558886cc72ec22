/** This is a generated file. **/

namespace HongBao
{
	/// <summary>
	/// Typed component for minemoney_2 that exposes a controller, a list, a UI_Btn_mine_2 child and
	/// one transition.
	/// </summary>
	public class UI_minemoney_2: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndui5k4g";

		public FairyGUI.Controller c_type;
		public FairyGUI.GList m_list;
		public UI_Btn_mine_2 m_Btn_guanbi;
		public FairyGUI.Transition t_IN;
		public static UI_minemoney_2 CreateInstance()
		{
			return (UI_minemoney_2)FairyGUI.UIPackage.CreateObject("红包", "minemoney_2");
		}

		public UI_minemoney_2()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			c_type = GetControllerAt(0);
			// Children 0 to 3 are not bound. The list is child 4 and the UI_Btn_mine_2 is child 5,
			// the same button type that minemoney_1 binds at index 13.
			m_list = (FairyGUI.GList)GetChildAt(4);
			m_Btn_guanbi = (UI_Btn_mine_2)GetChildAt(5);
			t_IN = GetTransitionAt(0);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

    }
}
