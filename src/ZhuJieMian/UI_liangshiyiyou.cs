/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Panel with a close button at index 1 and a list at index 2; child 0 gets no field.
	/// </summary>
	public class UI_liangshiyiyou: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpq1sfi5o";

		public UI_Btn_Close m_Btn_close;
		public FairyGUI.GList m_List_teacher;
		public static UI_liangshiyiyou CreateInstance()
		{
			return (UI_liangshiyiyou)FairyGUI.UIPackage.CreateObject("主界面", "liangshiyiyou");
		}

		public UI_liangshiyiyou()
		{
		}

		/// <summary>
		/// The base call creates the children. Index 1 must be a UI_Btn_Close and index 2 a GList,
		/// or construction throws.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_Btn_close = (UI_Btn_Close)GetChildAt(1);
			m_List_teacher = (FairyGUI.GList)GetChildAt(2);
		}

        public override void Dispose()
        {
            // Clears this panel's observer entries, then disposes it.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
