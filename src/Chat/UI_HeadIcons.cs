/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// The head picture of a chat-list row; UI_GroupItem.SetMsg puts a group's first head texture,
	/// or null, on its loader.
	/// </summary>
	public class UI_HeadIcons: FairyGUI.GComponent
	{
		public const string URL = "ui://sevmwa33t7xjw";

		public FairyGUI.GLoader m_loader;
		public static UI_HeadIcons CreateInstance()
		{
			return (UI_HeadIcons)FairyGUI.UIPackage.CreateObject("Chat", "HeadIcons");
		}

		public UI_HeadIcons()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The loader is child 0; any other type there throws on the cast.
			m_loader = (FairyGUI.GLoader)GetChildAt(0);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
