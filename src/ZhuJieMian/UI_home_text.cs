/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Text component with one text child and one transition, both looked up by index.
	/// </summary>
	public class UI_home_text: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpven0i3p";

		public FairyGUI.GTextField m_title;
		/// <summary>
		/// Transition index 0 of this component, retrieved separately from the child list.
		/// </summary>
		public FairyGUI.Transition t_speakdata;
		public static UI_home_text CreateInstance()
		{
			return (UI_home_text)FairyGUI.UIPackage.CreateObject("主界面", "home_text");
		}

		public UI_home_text()
		{
		}

		/// <summary>
		/// The base call creates the children and transitions. Child 0 and transition 0 are
		/// numbered independently, so adding a transition does not move the text field's index.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_title = (FairyGUI.GTextField)GetChildAt(0);
			t_speakdata = GetTransitionAt(0);
		}

        public override void Dispose()
        {
            // Removes observer entries for this component before disposing it.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
