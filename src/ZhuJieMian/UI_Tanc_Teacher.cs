/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Popup wrapper holding a UI_liangshiyiyou panel as its only bound child.
	/// </summary>
	public class UI_Tanc_Teacher: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpqy9zicz";

		public UI_liangshiyiyou m_com;
		public static UI_Tanc_Teacher CreateInstance()
		{
			return (UI_Tanc_Teacher)FairyGUI.UIPackage.CreateObject("主界面", "Tanc_Teacher");
		}

		public UI_Tanc_Teacher()
		{
		}

		/// <summary>
		/// The base call builds the children first; index 0 must then be a UI_liangshiyiyou or the
		/// cast throws.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_com = (UI_liangshiyiyou)GetChildAt(0);
		}

        public override void Dispose()
        {
            // Removes this popup's observer entries before disposing it.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
