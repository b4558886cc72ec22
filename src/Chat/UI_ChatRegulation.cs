/*
 * Wraps the ChatRegulation panel, caching only its back button at child index 2 and its first
 * transition. Dispose detaches the panel from the default notification center before the base
 * disposal.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Chat
{
    public class UI_ChatRegulation : GComponent
    {
        public UI_TalkBack m_btn_back;
        public Transition t_IN;
        
		public const string URL = "ui://sevmwa33dyms44";

		public static UI_ChatRegulation CreateInstance()
		{
			return (UI_ChatRegulation)UIPackage.CreateObject("Chat","ChatRegulation");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_btn_back = (UI_TalkBack)GetChildAt(2);
			t_IN = GetTransitionAt(0);
		}
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
    }
}
