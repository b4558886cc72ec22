/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Popup wrapper holding a UI_jieshi panel as its only bound child.
	/// </summary>
	public class UI_Tanc_Explain: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpq1sfi56";

		public UI_jieshi m_com;
		public static UI_Tanc_Explain CreateInstance()
		{
			return (UI_Tanc_Explain)FairyGUI.UIPackage.CreateObject("主界面", "Tanc_Explain");
		}

		public UI_Tanc_Explain()
		{
		}

		/// <summary>
		/// The base call builds the children first; index 0 must then be a UI_jieshi or the cast
		/// throws.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_com = (UI_jieshi)GetChildAt(0);
		}

        public override void Dispose()
        {
            // Observer entries for this popup are removed before base disposal.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
