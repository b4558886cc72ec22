/*
 * Button subclass for a check control that caches only its first controller, whose selected page
 * callers can switch. Dispose detaches it from the default notification center before the base
 * disposal.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Chat
{
    public class UI_FamilyListCheck : GButton
    {
        public Controller c_button;
        
		public const string URL = "ui://sevmwa33dyms4f";

		public static UI_FamilyListCheck CreateInstance()
		{
			return (UI_FamilyListCheck)UIPackage.CreateObject("Chat","FamilyListCheck");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			c_button = GetControllerAt(0);
		}
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
    }
}
