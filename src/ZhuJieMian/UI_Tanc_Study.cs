/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Popup wrapper holding a UI_qiuxue panel as its only bound child.
	/// </summary>
	public class UI_Tanc_Study: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpqy9zicx";

		public UI_qiuxue m_com;
		public static UI_Tanc_Study CreateInstance()
		{
			return (UI_Tanc_Study)FairyGUI.UIPackage.CreateObject("主界面", "Tanc_Study");
		}

		public UI_Tanc_Study()
		{
		}

		/// <summary>
		/// The base call creates the children; index 0 must then be a UI_qiuxue or the cast throws.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_com = (UI_qiuxue)GetChildAt(0);
		}

        public override void Dispose()
        {
            // Observer entries for this popup are removed before base disposal.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
