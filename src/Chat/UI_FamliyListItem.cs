/*
 * Label subclass for one row of the ChatFamily panel. It caches a type controller plus its title,
 * name, button, progress, subtitle and check children by position, and detaches from the default
 * notification center on Dispose.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Chat
{
    public class UI_FamliyListItem : GLabel
    {
        public Controller c_type;
        public GTextField m_title;
        public GTextField m_name;
        public UI_TalkBack_1 m_btn;
        public UI_FamilyListProg m_progress;
        public GTextField m_subTitle;
        public UI_FamilyListCheck m_select;
        
		public const string URL = "ui://sevmwa33dyms4d";

		public static UI_FamliyListItem CreateInstance()
		{
			return (UI_FamliyListItem)UIPackage.CreateObject("Chat","FamliyListItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			c_type = GetControllerAt(0);
			// Child 1 is not cached. Indexes 0 and 2 to 6 must keep these types in the package, or
			// the casts throw.
			m_title = (GTextField)GetChildAt(0);
			m_name = (GTextField)GetChildAt(2);
			m_btn = (UI_TalkBack_1)GetChildAt(3);
			m_progress = (UI_FamilyListProg)GetChildAt(4);
			m_subTitle = (GTextField)GetChildAt(5);
			m_select = (UI_FamilyListCheck)GetChildAt(6);
		}
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
    }
}
