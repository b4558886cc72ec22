/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// The talk area, whose only bound child is the list of message items.
	/// </summary>
	public class UI_TalkField: FairyGUI.GComponent
	{
		public const string URL = "ui://sevmwa33t7xj11";

		public FairyGUI.GList m_list;
		public static UI_TalkField CreateInstance()
		{
			return (UI_TalkField)FairyGUI.UIPackage.CreateObject("Chat", "TalkField");
		}

		public UI_TalkField()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The list is child 1 and child 0 is unbound; another type at index 1 throws on the
			// cast.
			m_list = (FairyGUI.GList)GetChildAt(1);
		}

        /// <summary>
        /// Removes this component's observers from the default notification center before the base
        /// dispose.
        /// </summary>
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
