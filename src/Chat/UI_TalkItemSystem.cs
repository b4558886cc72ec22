/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// A system card message item with a time, an icon, a title, body texts, a red mark, normal and
	/// treble get buttons and a text shown when the reward is already taken.
	/// </summary>
	public class UI_TalkItemSystem: FairyGUI.GComponent
	{
		public const string URL = "ui://sevmwa33lxd239";

		public FairyGUI.GTextField m_time;
		public FairyGUI.GLoader m_icon;
		public FairyGUI.GTextField m_title;
		public FairyGUI.GTextField m_text_h1;
		public FairyGUI.GTextField m_text_c1;
		public FairyGUI.GTextField m_text_num;
		public FairyGUI.GTextField m_text_bottom;
		public FairyGUI.GImage m_red;
		public UI_BtnGetNormal m_btn_normal;
		public UI_BtnGetTreble m_btn_treble;
		public FairyGUI.GTextField m_getted;
		public static UI_TalkItemSystem CreateInstance()
		{
			return (UI_TalkItemSystem)FairyGUI.UIPackage.CreateObject("Chat", "TalkItemSystem");
		}

		public UI_TalkItemSystem()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 1 to 11 are bound in order, with child 0 left unbound, so adding or moving
			// a child in the package shifts every binding after it.
			m_time = (FairyGUI.GTextField)GetChildAt(1);
			m_icon = (FairyGUI.GLoader)GetChildAt(2);
			m_title = (FairyGUI.GTextField)GetChildAt(3);
			m_text_h1 = (FairyGUI.GTextField)GetChildAt(4);
			m_text_c1 = (FairyGUI.GTextField)GetChildAt(5);
			m_text_num = (FairyGUI.GTextField)GetChildAt(6);
			m_text_bottom = (FairyGUI.GTextField)GetChildAt(7);
			m_red = (FairyGUI.GImage)GetChildAt(8);
			// The two buttons are types outside this package's files; their casts throw if the
			// children at 9 and 10 are of another type.
			m_btn_normal = (UI_BtnGetNormal)GetChildAt(9);
			m_btn_treble = (UI_BtnGetTreble)GetChildAt(10);
			m_getted = (FairyGUI.GTextField)GetChildAt(11);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
