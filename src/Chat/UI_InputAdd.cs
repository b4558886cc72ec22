/*
 * Button subclass bound to the InputAdd item, with no fields of its own. Dispose detaches it from
 * the default notification center before the base disposal.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Chat
{
    public class UI_InputAdd : GButton
    {
        
		public const string URL = "ui://sevmwa33t7xj1f";

		public static UI_InputAdd CreateInstance()
		{
			return (UI_InputAdd)UIPackage.CreateObject("Chat","InputAdd");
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
