/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Component with a single text child at index 0.
	/// </summary>
	public class UI_home_time: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpven0i3f";

		public FairyGUI.GTextField m_title;
		public static UI_home_time CreateInstance()
		{
			return (UI_home_time)FairyGUI.UIPackage.CreateObject("主界面", "home_time");
		}

		public UI_home_time()
		{
		}

		/// <summary>
		/// The base call must build the children before index 0 is read; a non-text child there
		/// makes the cast throw.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_title = (FairyGUI.GTextField)GetChildAt(0);
		}

        public override void Dispose()
        {
            // Clears this component's observer entries, then disposes it.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
