/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// A title-bar button that binds one text field of its own.
	/// </summary>
	public class UI_TitleTixian: FairyGUI.GButton
	{
		public const string URL = "ui://sevmwa33t7xjm";

		public FairyGUI.GTextField m_title;
		public static UI_TitleTixian CreateInstance()
		{
			return (UI_TitleTixian)FairyGUI.UIPackage.CreateObject("Chat", "TitleTixian");
		}

		public UI_TitleTixian()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The title text is child 2, and children 0 and 1 are unbound; another type at index 2
			// throws on the cast.
			m_title = (FairyGUI.GTextField)GetChildAt(2);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
