/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// A red-packet message item with a type controller, two text lines, a click area, a guide
	/// image and two transitions.
	/// </summary>
	public class UI_TalkItemHongbao: FairyGUI.GComponent
	{
		public const string URL = "ui://sevmwa33lxd22x";

		public FairyGUI.Controller c_type;
		public FairyGUI.GTextField m_text1;
		public FairyGUI.GTextField m_text2;
		public FairyGUI.GGraph m_click;
		public FairyGUI.GImage m_guide;
		public FairyGUI.Transition t_init;
		public FairyGUI.Transition t_flip;
		public static UI_TalkItemHongbao CreateInstance()
		{
			return (UI_TalkItemHongbao)FairyGUI.UIPackage.CreateObject("Chat", "TalkItemHongbao");
		}

		public UI_TalkItemHongbao()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is the type controller; children 2, 3, 5 and 6 are bound, while 0, 1
			// and 4 stay unbound layout.
			c_type = GetControllerAt(0);
			m_text1 = (FairyGUI.GTextField)GetChildAt(2);
			m_text2 = (FairyGUI.GTextField)GetChildAt(3);
			m_click = (FairyGUI.GGraph)GetChildAt(5);
			m_guide = (FairyGUI.GImage)GetChildAt(6);
			// The transitions are taken by index: 0 is t_init and 1 is t_flip, so their order in
			// the package must not change.
			t_init = GetTransitionAt(0);
			t_flip = GetTransitionAt(1);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
