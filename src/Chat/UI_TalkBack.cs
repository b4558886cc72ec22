/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// The back button used by UI_Title; its ConstructFromXML binds nothing beyond the base.
	/// </summary>
	public class UI_TalkBack: FairyGUI.GButton
	{
		public const string URL = "ui://sevmwa33t7xjz";

		public static UI_TalkBack CreateInstance()
		{
			return (UI_TalkBack)FairyGUI.UIPackage.CreateObject("Chat", "TalkBack");
		}

		public UI_TalkBack()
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
