/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Panel with a close button, a text field and a start button; children 0 and 3 get no field.
	/// </summary>
	public class UI_kaoshiHint: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpka5ri6x";

		public UI_Btn_Close m_Btn_close;
		public FairyGUI.GTextField m_Text_exam;
		public UI_Btn_orange_3 m_Btn_start;
		public static UI_kaoshiHint CreateInstance()
		{
			return (UI_kaoshiHint)FairyGUI.UIPackage.CreateObject("主界面", "kaoshiHint");
		}

		public UI_kaoshiHint()
		{
		}

		/// <summary>
		/// The base call creates the children. Indices 1, 2 and 4 are bound, and 0 and 3 are left
		/// unnamed, so inserting or removing a child before index 4 changes which child the
		/// start-button cast reads.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_Btn_close = (UI_Btn_Close)GetChildAt(1);
			m_Text_exam = (FairyGUI.GTextField)GetChildAt(2);
			m_Btn_start = (UI_Btn_orange_3)GetChildAt(4);
		}

        public override void Dispose()
        {
            // Unregisters from the default NotificationCenter before disposing.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
