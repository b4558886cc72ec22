/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Button in the 主界面 package with one controller and three children, bound by position when it
	/// is built from XML.
	/// </summary>
	public class UI_Btn_TeacherList: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmpwet2ia9";

		public FairyGUI.Controller c_button;
		public FairyGUI.GLoader m_Img_icon;
		public FairyGUI.GGraph m_Img_effect;
		public UI_home_text m_text_speak;
		public static UI_Btn_TeacherList CreateInstance()
		{
			return (UI_Btn_TeacherList)FairyGUI.UIPackage.CreateObject("主界面", "Btn_TeacherList");
		}

		public UI_Btn_TeacherList()
		{
		}

		/// <summary>
		/// Fields are bound by index, so controller 0 and children 0 to 2 must keep this order and
		/// these types in the package, or the casts throw InvalidCastException.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			c_button = GetControllerAt(0);
			m_Img_icon = (FairyGUI.GLoader)GetChildAt(0);
			m_Img_effect = (FairyGUI.GGraph)GetChildAt(1);
			m_text_speak = (UI_home_text)GetChildAt(2);
		}

        public override void Dispose()
        {
            // Removes observers registered under this button from the default center before the
            // base disposes it.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
