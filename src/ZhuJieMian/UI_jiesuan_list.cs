/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Component with a single text child at index 0.
	/// </summary>
	public class UI_jiesuan_list: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpven0i43";

		public FairyGUI.GTextField m_title;
		public static UI_jiesuan_list CreateInstance()
		{
			return (UI_jiesuan_list)FairyGUI.UIPackage.CreateObject("主界面", "jiesuan_list");
		}

		public UI_jiesuan_list()
		{
		}

		/// <summary>
		/// The base call must build the children first; index 0 must be a GTextField or the cast
		/// throws.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_title = (FairyGUI.GTextField)GetChildAt(0);
		}

        public override void Dispose()
        {
            // Removes this component from the default NotificationCenter before base disposal.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
