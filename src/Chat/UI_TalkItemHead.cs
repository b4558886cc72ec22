/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// The head picture beside a message, used by UI_TalkItemLink as its m_head.
	/// </summary>
	public class UI_TalkItemHead: FairyGUI.GComponent
	{
		public const string URL = "ui://sevmwa33lxd22p";

		public FairyGUI.GLoader m_loader;
		public static UI_TalkItemHead CreateInstance()
		{
			return (UI_TalkItemHead)FairyGUI.UIPackage.CreateObject("Chat", "TalkItemHead");
		}

		public UI_TalkItemHead()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Here the loader is child 1, not child 0 as in UI_HeadIcons, so the two components
			// cannot swap bindings.
			m_loader = (FairyGUI.GLoader)GetChildAt(1);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
