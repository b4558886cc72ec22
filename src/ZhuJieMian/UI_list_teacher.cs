/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// List item with an icon loader at index 0 and a name text at index 1.
	/// </summary>
	public class UI_list_teacher: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpq1sfi5t";

		public FairyGUI.GLoader m_Img_icon;
		public FairyGUI.GTextField m_Text_name;
		public static UI_list_teacher CreateInstance()
		{
			return (UI_list_teacher)FairyGUI.UIPackage.CreateObject("主界面", "list_teacher");
		}

		public UI_list_teacher()
		{
		}

		/// <summary>
		/// The base call builds the children first. Index 0 must be a GLoader and index 1 a
		/// GTextField, or construction throws.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_Img_icon = (FairyGUI.GLoader)GetChildAt(0);
			m_Text_name = (FairyGUI.GTextField)GetChildAt(1);
		}

        public override void Dispose()
        {
            // Removes observer entries for this item before base disposal.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
