/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// GM panel whose fourth child is a nested editor component, bound by position like the other
	/// three.
	/// </summary>
	public class UI_GMUI: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpq8qwict";

		public FairyGUI.GButton m_btn_close;
		public FairyGUI.GTextInput m_input;
		public FairyGUI.GButton m_btn_editor;
		/// <summary>
		/// Typed as the generated editor class, so its own fields are reachable through this
		/// reference.
		/// </summary>
		public UI_EditorUI m_EditorUI;
		public static UI_GMUI CreateInstance()
		{
			return (UI_GMUI)FairyGUI.UIPackage.CreateObject("主界面", "GMUI");
		}

		public UI_GMUI()
		{
		}

		/// <summary>
		/// The base call must create the children before these casts. Index 3 succeeds only if that
		/// child was created as UI_EditorUI; otherwise construction throws InvalidCastException.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_btn_close = (FairyGUI.GButton)GetChildAt(0);
			m_input = (FairyGUI.GTextInput)GetChildAt(1);
			m_btn_editor = (FairyGUI.GButton)GetChildAt(2);
			m_EditorUI = (UI_EditorUI)GetChildAt(3);
		}

        public override void Dispose()
        {
            // Clears this instance's observer entries before base disposal.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
