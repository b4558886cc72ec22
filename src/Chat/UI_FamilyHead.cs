/*
 * Wraps a head picture frame and caches the loader at child index 1 so that callers can set its
 * texture. Dispose detaches the frame from the default notification center first.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Chat
{
    public class UI_FamilyHead : GComponent
    {
        public GLoader m_loader;
        
		public const string URL = "ui://sevmwa33dyms4a";

		public static UI_FamilyHead CreateInstance()
		{
			return (UI_FamilyHead)UIPackage.CreateObject("Chat","FamilyHead");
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
