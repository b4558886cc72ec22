/*
 * Wraps the package's BottomUI component. After FairyGUI builds it, ConstructFromXML caches its
 * page controller and four button children by position, and Dispose detaches it from the default
 * notification center before the base disposal.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Chat
{
    public class UI_BottomUI : GComponent
    {
        public Controller c_page;
        public UI_ChatMainBtn m_btn01;
        public UI_ChatMainBtn m_btn02;
        public UI_ChatMainBtn m_btn03;
        public UI_ChatMainBtn m_btn04;
        
		public const string URL = "ui://sevmwa33d37h4k";

		public static UI_BottomUI CreateInstance()
		{
			return (UI_BottomUI)UIPackage.CreateObject("Chat","BottomUI");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children are fetched by index, so children 0 to 3 must stay UI_ChatMainBtn items in
			// the package layout, or these casts throw.
			c_page = GetControllerAt(0);
			m_btn01 = (UI_ChatMainBtn)GetChildAt(0);
			m_btn02 = (UI_ChatMainBtn)GetChildAt(1);
			m_btn03 = (UI_ChatMainBtn)GetChildAt(2);
			m_btn04 = (UI_ChatMainBtn)GetChildAt(3);
		}
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
    }
}
