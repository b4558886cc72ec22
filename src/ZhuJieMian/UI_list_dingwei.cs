/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// List item with a two-state selection controller and two text fields.
	/// </summary>
	public class UI_list_dingwei: FairyGUI.GComponent
	{
		/// <summary>
		/// Starts as an empty string rather than null; no shown code reads or writes it.
		/// </summary>
		public string thisCity = "";
		public const string URL = "ui://5buhelmpgareidy";

		/// <summary>
		/// Controller 0 of this item; Select and Unselect switch it between pages 1 and 0.
		/// </summary>
		public FairyGUI.Controller c_select;
		public FairyGUI.GTextField m_Text_list_name1;
		public FairyGUI.GTextField m_Text_list_name2;
		public static UI_list_dingwei CreateInstance()
		{
			return (UI_list_dingwei)FairyGUI.UIPackage.CreateObject("主界面", "list_dingwei");
		}

		/// <summary>
		/// Sets the controller to page 1. Before ConstructFromXML assigns c_select, this throws
		/// NullReferenceException.
		/// </summary>
		public void Select()
		{
			c_select.selectedIndex = 1;
		}

		/// <summary>
		/// Sets the controller back to page 0. Calling it on an item already at 0 changes nothing
		/// visible.
		/// </summary>
		public void Unselect()
		{
			c_select.selectedIndex = 0;
		}

		public UI_list_dingwei()
		{
		}

		/// <summary>
		/// The base call must create the controllers and children first. Controller 0 and children
		/// 0 and 1 are numbered independently.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			c_select = GetControllerAt(0);
			m_Text_list_name1 = (FairyGUI.GTextField)GetChildAt(0);
			m_Text_list_name2 = (FairyGUI.GTextField)GetChildAt(1);
		}

        public override void Dispose()
        {
            // Removes this item from the default NotificationCenter before base disposal.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
