/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Panel with an icon loader, a title text and a confirm button; child 0 gets no field.
	/// </summary>
	public class UI_huodewupin: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpsspwi8s";

		public FairyGUI.GLoader m_icon_laoshi;
		public FairyGUI.GTextField m_title_laoshi;
		public UI_Btn_orange_4 m_Btn_qd;
		public static UI_huodewupin CreateInstance()
		{
			return (UI_huodewupin)FairyGUI.UIPackage.CreateObject("主界面", "huodewupin");
		}

		public UI_huodewupin()
		{
		}

		/// <summary>
		/// The base call creates the children. Indices 1, 2 and 3 are bound in that order and index
		/// 0 is skipped, so inserting a child before them shifts every cast.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_icon_laoshi = (FairyGUI.GLoader)GetChildAt(1);
			m_title_laoshi = (FairyGUI.GTextField)GetChildAt(2);
			m_Btn_qd = (UI_Btn_orange_4)GetChildAt(3);
		}

        public override void Dispose()
        {
            // Removes this panel from the default NotificationCenter before base disposal.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
