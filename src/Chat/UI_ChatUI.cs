/*
 * Wraps the main chat window, caching its title bar, talk area, input bar and two popups from
 * children 1 to 5. Each cast needs the child's type to have been registered by ChatBinder.BindAll
 * first.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Chat
{
    public class UI_ChatUI : GComponent
    {
        public UI_Title m_Title;
        public UI_TalkField m_TalkField;
        public UI_InputField m_InputField;
        public UI_PopCounting m_PopCounting;
        public UI_PopRed m_PopRed;
        
		public const string URL = "ui://sevmwa33t7xjx";

		public static UI_ChatUI CreateInstance()
		{
			return (UI_ChatUI)UIPackage.CreateObject("Chat","ChatUI");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Title = (UI_Title)GetChildAt(1);
			m_TalkField = (UI_TalkField)GetChildAt(2);
			m_InputField = (UI_InputField)GetChildAt(3);
			m_PopCounting = (UI_PopCounting)GetChildAt(4);
			m_PopRed = (UI_PopRed)GetChildAt(5);
		}
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
    }
}
