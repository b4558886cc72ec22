/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Popup wrapper holding a UI_shibai panel as its only bound child.
	/// </summary>
	public class UI_Tanc_Fail: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpqy9zicv";

		public UI_shibai m_com;
		public static UI_Tanc_Fail CreateInstance()
		{
			return (UI_Tanc_Fail)FairyGUI.UIPackage.CreateObject("主界面", "Tanc_Fail");
		}

		public UI_Tanc_Fail()
		{
		}

		/// <summary>
		/// The base call creates the children; index 0 must then be a UI_shibai or the cast throws.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_com = (UI_shibai)GetChildAt(0);
		}

        public override void Dispose()
        {
            // Removes this popup from the default NotificationCenter, then disposes it.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
