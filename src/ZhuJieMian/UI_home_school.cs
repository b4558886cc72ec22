/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Component with one text child, held in a field named m_loader even though its type is
	/// GTextField.
	/// </summary>
	public class UI_home_school: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpven0i3n";

		public FairyGUI.GTextField m_loader;
		public static UI_home_school CreateInstance()
		{
			return (UI_home_school)FairyGUI.UIPackage.CreateObject("主界面", "home_school");
		}

		public UI_home_school()
		{
		}

		/// <summary>
		/// The base call builds the children first; index 0 must be a text field or the cast
		/// throws.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_loader = (FairyGUI.GTextField)GetChildAt(0);
		}

        public override void Dispose()
        {
            // Unregisters from the default NotificationCenter before base disposal.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
