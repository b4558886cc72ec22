/*
 * Wraps one emoji item and caches the loader at child index 1 so that code can set its image.
 * Dispose detaches the item from the default notification center before the base disposal.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Chat
{
    public class UI_Emoji : GComponent
    {
        public GLoader m_loader;
        
		public const string URL = "ui://sevmwa33nwbk1t";

		public static UI_Emoji CreateInstance()
		{
			return (UI_Emoji)UIPackage.CreateObject("Chat","Emoji");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_loader = (GLoader)GetChildAt(1);
		}
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
    }
}
