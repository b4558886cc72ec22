/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// List item with a name text, three state images and a hint text, bound from children 0 to 4.
	/// </summary>
	public class UI_list_study_1: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpq1sfi5g";

		public FairyGUI.GTextField m_Text_list_name;
		/// <summary>
		/// The three state images are separate children; no shown code toggles them, so whichever
		/// combination is visible is set elsewhere.
		/// </summary>
		public FairyGUI.GImage m_List_State_finish;
		public FairyGUI.GImage m_List_State_next;
		public FairyGUI.GImage m_List_State_later;
		public FairyGUI.GTextField m_Text_list_hint;
		public static UI_list_study_1 CreateInstance()
		{
			return (UI_list_study_1)FairyGUI.UIPackage.CreateObject("主界面", "list_study_1");
		}

		public UI_list_study_1()
		{
		}

		/// <summary>
		/// The base call creates the children first. Indices 0 to 4 are all bound in display order:
		/// text, three images, text. Moving an image between the two text fields makes a GImage
		/// cast hit a GTextField and throw during construction.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_Text_list_name = (FairyGUI.GTextField)GetChildAt(0);
			m_List_State_finish = (FairyGUI.GImage)GetChildAt(1);
			m_List_State_next = (FairyGUI.GImage)GetChildAt(2);
			m_List_State_later = (FairyGUI.GImage)GetChildAt(3);
			m_Text_list_hint = (FairyGUI.GTextField)GetChildAt(4);
		}

        public override void Dispose()
        {
            // Unregisters this item from the default NotificationCenter, then disposes it.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
