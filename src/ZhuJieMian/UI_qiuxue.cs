/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// FairyGUI view for item qiuxue of package 主界面. After base.ConstructFromXML it binds the close
	/// button and three text fields by the fixed child indices 1, 3, 5 and 6, so a child moved or
	/// retyped in the package makes its cast throw. Dispose calls NotificationCenter's
	/// RemoveObserver for itself before base.Dispose.
	/// </summary>
	public class UI_qiuxue: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpq1sfi57";

		public UI_Btn_Close m_Btn_close;
		public FairyGUI.GTextField m_Text_cur;
		public FairyGUI.GTextField m_Text_next;
		public FairyGUI.GTextField m_Text_next_hint;
		public static UI_qiuxue CreateInstance()
		{
			return (UI_qiuxue)FairyGUI.UIPackage.CreateObject("主界面", "qiuxue");
		}

		public UI_qiuxue()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_Btn_close = (UI_Btn_Close)GetChildAt(1);
			m_Text_cur = (FairyGUI.GTextField)GetChildAt(3);
			m_Text_next = (FairyGUI.GTextField)GetChildAt(5);
			m_Text_next_hint = (FairyGUI.GTextField)GetChildAt(6);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
