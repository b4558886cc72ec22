/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// A second back button, a separate package item with its own URL; like UI_TalkBack, it binds
	/// no children.
	/// </summary>
	public class UI_TalkBack_1: FairyGUI.GButton
	{
		public const string URL = "ui://sevmwa3311stj4p";

		public static UI_TalkBack_1 CreateInstance()
		{
			return (UI_TalkBack_1)FairyGUI.UIPackage.CreateObject("Chat", "TalkBack_1");
		}

		public UI_TalkBack_1()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

		}

        /// <summary>
        /// Removes this button's observers from the default notification center before the base
        /// dispose.
        /// </summary>
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
