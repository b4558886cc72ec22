/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// The talk title bar: a back button, a title text, a menu button and a warn button.
	/// </summary>
	public class UI_Title: FairyGUI.GComponent
	{
		public const string URL = "ui://sevmwa33t7xj1c";

		public UI_TalkBack m_btn_back;
		public FairyGUI.GTextField m_title;
		public UI_TitleMenu m_btn_menu;
		public UI_TitleWarn m_btn_warn;
		public static UI_Title CreateInstance()
		{
			return (UI_Title)FairyGUI.UIPackage.CreateObject("Chat", "Title");
		}

		public UI_Title()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 1 to 4 are bound by position and child 0 is unbound; the back button must
			// be a UI_TalkBack, not UI_TalkBack_1, for this cast.
			m_btn_back = (UI_TalkBack)GetChildAt(1);
			m_title = (FairyGUI.GTextField)GetChildAt(2);
			m_btn_menu = (UI_TitleMenu)GetChildAt(3);
			m_btn_warn = (UI_TitleWarn)GetChildAt(4);
		}

        /// <summary>
        /// Removes this component's observers from the default notification center before the base
        /// dispose.
        /// </summary>
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
