/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Popup wrapper holding a UI_huodewupin panel as its only bound child.
	/// </summary>
	public class UI_Tanc_Get: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpqy9zid9";

		public UI_huodewupin m_com;
		public static UI_Tanc_Get CreateInstance()
		{
			return (UI_Tanc_Get)FairyGUI.UIPackage.CreateObject("主界面", "Tanc_Get");
		}

		public UI_Tanc_Get()
		{
		}

		/// <summary>
		/// The base call creates the children; index 0 must then be a UI_huodewupin or the cast
		/// throws.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_com = (UI_huodewupin)GetChildAt(0);
		}

        public override void Dispose()
        {
            // Clears observer entries for this popup before base disposal.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
