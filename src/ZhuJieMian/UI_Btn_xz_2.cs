/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Button in the 主界面 package with two controllers, bound by position in ConstructFromXML.
	/// </summary>
	public class UI_Btn_xz_2: FairyGUI.GButton
	{
		public const string URL = "ui://5buhelmphbgbidq";

		public FairyGUI.Controller c_button;
		public FairyGUI.Controller c_type;
		public static UI_Btn_xz_2 CreateInstance()
		{
			return (UI_Btn_xz_2)FairyGUI.UIPackage.CreateObject("主界面", "Btn_xz_2");
		}

		public UI_Btn_xz_2()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 becomes c_button and controller 1 becomes c_type; reordering them in
			// the package swaps the fields.
			c_button = GetControllerAt(0);
			c_type = GetControllerAt(1);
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
