/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Editor screen that binds six of its children by display index; children 1 and 4 get no
	/// field.
	/// </summary>
	public class UI_EditorUI: FairyGUI.GComponent
	{
		/// <summary>
		/// FairyGUI resource URL for this item, for code that addresses items by URL instead of by
		/// package and name.
		/// </summary>
		public const string URL = "ui://5buhelmpq8qwie0";

		public FairyGUI.GComponent m_topicMap;
		public FairyGUI.GTextInput m_editor_level;
		public FairyGUI.GButton m_btn_editor;
		public FairyGUI.GTextInput m_save_level;
		public FairyGUI.GButton m_btn_save;
		public FairyGUI.GButton m_Btn_home;
		public static UI_EditorUI CreateInstance()
		{
			return (UI_EditorUI)FairyGUI.UIPackage.CreateObject("主界面", "EditorUI");
		}

		public UI_EditorUI()
		{
		}

		/// <summary>
		/// The base call creates the children, so it must run before any GetChildAt. The indices
		/// skip 1 and 4, which stay reachable only through GetChildAt. An index past the last child
		/// throws, and a child of the wrong type fails its cast.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_topicMap = (FairyGUI.GComponent)GetChildAt(0);
			m_editor_level = (FairyGUI.GTextInput)GetChildAt(2);
			m_btn_editor = (FairyGUI.GButton)GetChildAt(3);
			m_save_level = (FairyGUI.GTextInput)GetChildAt(5);
			m_btn_save = (FairyGUI.GButton)GetChildAt(6);
			m_Btn_home = (FairyGUI.GButton)GetChildAt(7);
		}

        public override void Dispose()
        {
            // Detaches this component from the default NotificationCenter, then lets the base
            // class dispose it.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
