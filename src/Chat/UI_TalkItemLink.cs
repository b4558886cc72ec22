/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// A link message item: a head, a title, a description, a picture loader, a bottom line, a
	/// click area, a guide image and two transitions.
	/// </summary>
	public class UI_TalkItemLink: FairyGUI.GComponent
	{
		public const string URL = "ui://sevmwa33lxd230";

		public UI_TalkItemHead m_head;
		public FairyGUI.GTextField m_title;
		public FairyGUI.GTextField m_desc;
		public FairyGUI.GLoader m_loader;
		public FairyGUI.GTextField m_bottom;
		public FairyGUI.GGraph m_click;
		public FairyGUI.GImage m_guide;
		public FairyGUI.Transition t_init;
		public FairyGUI.Transition t_flip;
		public static UI_TalkItemLink CreateInstance()
		{
			return (UI_TalkItemLink)FairyGUI.UIPackage.CreateObject("Chat", "TalkItemLink");
		}

		public UI_TalkItemLink()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 1 to 7 are bound in order and child 0 is unbound; m_head uses
			// UI_TalkItemHead, whose own loader is its child 1.
			m_head = (UI_TalkItemHead)GetChildAt(1);
			m_title = (FairyGUI.GTextField)GetChildAt(2);
			m_desc = (FairyGUI.GTextField)GetChildAt(3);
			m_loader = (FairyGUI.GLoader)GetChildAt(4);
			m_bottom = (FairyGUI.GTextField)GetChildAt(5);
			m_click = (FairyGUI.GGraph)GetChildAt(6);
			m_guide = (FairyGUI.GImage)GetChildAt(7);
			// Transition 0 is t_init and transition 1 is t_flip, the same layout as in the text
			// and red-packet items.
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
