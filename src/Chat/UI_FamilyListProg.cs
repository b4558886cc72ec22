/*
 * Wraps a progress strip and caches the text field at child index 1 so that its label can be set.
 * Dispose detaches the strip from the default notification center first.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Chat
{
    public class UI_FamilyListProg : GComponent
    {
        public GTextField m_text;
        
		public const string URL = "ui://sevmwa33dyms4e";

		public static UI_FamilyListProg CreateInstance()
		{
			return (UI_FamilyListProg)UIPackage.CreateObject("Chat","FamilyListProg");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_text = (GTextField)GetChildAt(1);
		}
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
    }
}
