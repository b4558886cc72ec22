/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// The emoji panel, whose only bound child is a list of items.
	/// </summary>
	public class UI_InputFieldEmoji: FairyGUI.GComponent
	{
		public const string URL = "ui://sevmwa33nwbk1s";

		public FairyGUI.GList m_list;
		public static UI_InputFieldEmoji CreateInstance()
		{
			return (UI_InputFieldEmoji)FairyGUI.UIPackage.CreateObject("Chat", "InputFieldEmoji");
		}

		public UI_InputFieldEmoji()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The list is child 1, and child 0 is not bound; another type at index 1 throws on the
			// cast.
			m_list = (FairyGUI.GList)GetChildAt(1);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
