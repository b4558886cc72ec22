/*
 * Wraps a package component that exposes a home button child and one entry transition. The fields
 * are filled by child and transition index during construction, and Dispose calls
 * NotificationCenter's RemoveObserver with this before base disposal.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;
using AllGlobal;

namespace HongBao
{
    public class UI_ActivityInfoCom : GComponent
    {
        public const string URL = "ui://4e681sndjqzy1";

        public UI_Btn_Home m_Btn_home;
        public Transition t_IN;

        public static UI_ActivityInfoCom CreateInstance()
        {
            return (UI_ActivityInfoCom)UIPackage.CreateObject("红包", "ActivityInfoCom");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Btn_home = (UI_Btn_Home)GetChildAt(1);
            t_IN = GetTransitionAt(0);
        }
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
    }
}
