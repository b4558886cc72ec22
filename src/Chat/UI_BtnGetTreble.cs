/*
 * Button subclass for the BtnGetTreble item. CreateInstance builds it through UIPackage and casts
 * the result, which needs ChatBinder's registration, and Dispose detaches it from the default
 * notification center first.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Chat
{
    public class UI_BtnGetTreble : GButton
    {
        
		public const string URL = "ui://sevmwa33lxd238";

		public static UI_BtnGetTreble CreateInstance()
		{
			return (UI_BtnGetTreble)UIPackage.CreateObject("Chat","BtnGetTreble");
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
