/*
 * Thin component wrapper whose only field, m_title, is its first child, taken as a text field
 * during construction; Dispose calls NotificationCenter's RemoveObserver with this before base
 * disposal.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace HongBao
{
	public class UI_Btn_BingdingWeiChart : GComponent
	{
		public const string URL = "ui://4e681sndh98t2q";

		public GTextField m_title;

		public static UI_Btn_BingdingWeiChart CreateInstance()
		{
			return (UI_Btn_BingdingWeiChart)UIPackage.CreateObject("红包", "Btn_BingdingWeiChart");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_title = (GTextField)GetChildAt(0);
		}
		public override void Dispose()
		{
			NotificationCenter.DefaultCenter().RemoveObserver(this);
			base.Dispose();
		}
	}
}
