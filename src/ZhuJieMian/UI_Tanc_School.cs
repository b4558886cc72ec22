/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Popup wrapper holding a UI_xuefu panel as its only bound child.
	/// </summary>
	public class UI_Tanc_School: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpqy9zicw";

		public UI_xuefu m_com;
		public static UI_Tanc_School CreateInstance()
		{
			return (UI_Tanc_School)FairyGUI.UIPackage.CreateObject("主界面", "Tanc_School");
		}

		public UI_Tanc_School()
		{
		}

		/// <summary>
		/// The base call builds the children; index 0 must then be a UI_xuefu or the cast throws.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_com = (UI_xuefu)GetChildAt(0);
		}

        public override void Dispose()
        {
            // Removes this popup from the default NotificationCenter, then disposes it.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
