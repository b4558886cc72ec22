/*
 * Button subclass bound to the InputEmoji item, with no fields of its own. Dispose detaches it
 * from the default notification center before the base disposal.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Chat
{
    public class UI_InputEmoji : GButton
    {
        
		public const string URL = "ui://sevmwa33t7xj1b";

		public static UI_InputEmoji CreateInstance()
		{
			return (UI_InputEmoji)UIPackage.CreateObject("Chat","InputEmoji");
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
