/*
 * Wraps the ChatTips dialog. ConstructFromXML caches a type controller, seven text fields and two
 * UI_BtnChatTips buttons by position, and Dispose detaches the dialog from the default
 * notification center.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Chat
{
    public class UI_ChatTips : GComponent
    {
        public Controller c_type;
        public GTextField m_title;
        public GTextField m_desc;
        public GTextField m_left;
        public GTextField m_right;
        public GTextField m_right2;
        public GTextField m_task1;
        public GTextField m_task2;
        public UI_BtnChatTips m_btn_left;
        public UI_BtnChatTips m_btn_right;
        
		public const string URL = "ui://sevmwa33dyms4h";

		public static UI_ChatTips CreateInstance()
		{
			return (UI_ChatTips)UIPackage.CreateObject("Chat","ChatTips");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Only controller 0 and children 2, 3, 6 to 8 and 12 to 15 are cached. The rest of the
			// layout is reachable only through the component itself, and reordering the package
			// breaks these casts.
			c_type = GetControllerAt(0);
			m_title = (GTextField)GetChildAt(2);
			m_desc = (GTextField)GetChildAt(3);
			m_left = (GTextField)GetChildAt(6);
			m_right = (GTextField)GetChildAt(7);
			m_right2 = (GTextField)GetChildAt(8);
			m_task1 = (GTextField)GetChildAt(12);
			m_task2 = (GTextField)GetChildAt(13);
			m_btn_left = (UI_BtnChatTips)GetChildAt(14);
			m_btn_right = (UI_BtnChatTips)GetChildAt(15);
		}
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
    }
}
