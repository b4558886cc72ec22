/*
 * Button subclass for ChatMainBtn. It caches its icon loader, a UI_RedTips counter and a plain
 * image from children 0 to 2, in exactly that order, and Dispose detaches it from the default
 * notification center.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Chat
{
    public class UI_ChatMainBtn : GButton
    {
        public GLoader m_icon;
        public UI_RedTips m_redTimes;
        public GImage m_red;
        
		public const string URL = "ui://sevmwa33z1ff3z";

		public static UI_ChatMainBtn CreateInstance()
		{
			return (UI_ChatMainBtn)UIPackage.CreateObject("Chat","ChatMainBtn");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_icon = (GLoader)GetChildAt(0);
			m_redTimes = (UI_RedTips)GetChildAt(1);
			m_red = (GImage)GetChildAt(2);
		}
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
    }
}
