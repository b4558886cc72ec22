/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// A text message item: a background image, a text field and two transitions.
	/// </summary>
	public class UI_TalkItemText: FairyGUI.GComponent
	{
		public const string URL = "ui://sevmwa33lxd22r";

		public FairyGUI.GImage m_bg;
		public FairyGUI.GTextField m_text;
		public FairyGUI.Transition t_init;
		public FairyGUI.Transition t_flip;
		public static UI_TalkItemText CreateInstance()
		{
			return (UI_TalkItemText)FairyGUI.UIPackage.CreateObject("Chat", "TalkItemText");
		}

		public UI_TalkItemText()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Unlike the other talk items, this one binds child 0, the background, together with
			// the text as child 1.
			m_bg = (FairyGUI.GImage)GetChildAt(0);
			m_text = (FairyGUI.GTextField)GetChildAt(1);
			// Transition 0 is t_init and transition 1 is t_flip.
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
