/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Component built from the "Com_Idiom_Explain" item of the 主界面 package, exposing its first two
	/// children as text fields.
	/// </summary>
	public class UI_Com_Idiom_Explain: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpgaeuicu";

		public FairyGUI.GTextField m_title;
		public FairyGUI.GTextField m_Text_wz_2;
		public static UI_Com_Idiom_Explain CreateInstance()
		{
			return (UI_Com_Idiom_Explain)FairyGUI.UIPackage.CreateObject("主界面", "Com_Idiom_Explain");
		}

		public UI_Com_Idiom_Explain()
		{
		}

		/// <summary>
		/// The base call has to come first because it creates the children. Indices 0 and 1 are
		/// then read as text fields, so reordering these children in the editor breaks the casts.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_title = (FairyGUI.GTextField)GetChildAt(0);
			m_Text_wz_2 = (FairyGUI.GTextField)GetChildAt(1);
		}

        public override void Dispose()
        {
            // Removes this instance from the default NotificationCenter before the base disposal
            // runs.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
