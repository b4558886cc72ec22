/*
 * Outer component holding a UI_ActivityInfoCom as its second child, plus entry and exit
 * transitions at indices 0 and 1. The child cast relies on HongBaoBinder having bound
 * UI_ActivityInfoCom.URL first.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace HongBao
{
	public class UI_ActivityInfoUI : GComponent
	{
		public const string URL = "ui://4e681sndjqzy0";

		public UI_ActivityInfoCom m_com;
		public Transition t_IN;
		public Transition t_OUT;

		public static UI_ActivityInfoUI CreateInstance()
		{
			return (UI_ActivityInfoUI)UIPackage.CreateObject("红包", "ActivityInfoUI");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_com = (UI_ActivityInfoCom)GetChildAt(1);
			t_IN = GetTransitionAt(0);
			t_OUT = GetTransitionAt(1);
		}
		public override void Dispose()
		{
			NotificationCenter.DefaultCenter().RemoveObserver(this);
			base.Dispose();
		}
	}
}
