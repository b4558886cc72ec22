/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Popup wrapper holding a UI_dingwei panel as its only bound child.
	/// </summary>
	public class UI_Tanc_Dingwei: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpgareidw";

		public UI_dingwei m_com;
		public static UI_Tanc_Dingwei CreateInstance()
		{
			return (UI_Tanc_Dingwei)FairyGUI.UIPackage.CreateObject("主界面", "Tanc_Dingwei");
		}

		public UI_Tanc_Dingwei()
		{
		}

		/// <summary>
		/// The base call creates the children; index 0 must then be a UI_dingwei or the cast
		/// throws.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_com = (UI_dingwei)GetChildAt(0);
		}

        public override void Dispose()
        {
            // Removes this popup from the default NotificationCenter before base disposal.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
