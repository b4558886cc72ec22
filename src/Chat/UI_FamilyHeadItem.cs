/*
 * Button subclass that pairs a UI_FamilyHead at child 0 with a title text field at child 1, plus
 * its first controller. The head must be built as UI_FamilyHead, which needs ChatBinder.BindAll to
 * have run.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Chat
{
    public class UI_FamilyHeadItem : GButton
    {
        public Controller c_key;
        public UI_FamilyHead m_head;
        public GTextField m_title;
        
		public const string URL = "ui://sevmwa33dyms49";

		public static UI_FamilyHeadItem CreateInstance()
		{
			return (UI_FamilyHeadItem)UIPackage.CreateObject("Chat","FamilyHeadItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			c_key = GetControllerAt(0);
			m_head = (UI_FamilyHead)GetChildAt(0);
			m_title = (GTextField)GetChildAt(1);
		}
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
    }
}
