/*
 * Button subclass for the BtnGetNormal item. CreateInstance builds it through UIPackage and casts
 * the result, which needs ChatBinder's registration, and Dispose detaches it from the default
 * notification center first.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Chat
{
    public class UI_BtnGetNormal : GButton
    {
        
		public const string URL = "ui://sevmwa33lxd237";

		public static UI_BtnGetNormal CreateInstance()
		{
			return (UI_BtnGetNormal)UIPackage.CreateObject("Chat","BtnGetNormal");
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
