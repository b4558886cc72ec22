/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Popup wrapper holding a UI_kaoshiHint panel as its only bound child.
	/// </summary>
	public class UI_Tanc_Text: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpqy9zicy";

		public UI_kaoshiHint m_com;
		public static UI_Tanc_Text CreateInstance()
		{
			return (UI_Tanc_Text)FairyGUI.UIPackage.CreateObject("主界面", "Tanc_Text");
		}

		public UI_Tanc_Text()
		{
		}

		/// <summary>
		/// The base call creates the children; index 0 must then be a UI_kaoshiHint or the cast
		/// throws.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_com = (UI_kaoshiHint)GetChildAt(0);
		}

        public override void Dispose()
        {
            // Clears observer entries for this popup before base disposal.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
