/*
 * Button subclass bound to the BtnChatTips package item. It adds no fields of its own and only
 * detaches itself from the default notification center before the base Dispose runs.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Chat
{
    public class UI_BtnChatTips : GButton
    {
        
		public const string URL = "ui://sevmwa33oicb4n";

		public static UI_BtnChatTips CreateInstance()
		{
			return (UI_BtnChatTips)UIPackage.CreateObject("Chat","BtnChatTips");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
		}
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
    }
}
