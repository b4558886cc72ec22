/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// FairyGUI view for item xuefu of package 主界面. After base.ConstructFromXML it binds the close
	/// button at child 1 and the list at child 2. Dispose calls RemoveObserver for itself before
	/// base.Dispose.
	/// </summary>
	public class UI_xuefu: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpq1sfi5l";

		public UI_Btn_Close m_Btn_close;
		public FairyGUI.GList m_List_xf;
		public static UI_xuefu CreateInstance()
		{
			return (UI_xuefu)FairyGUI.UIPackage.CreateObject("主界面", "xuefu");
		}

		public UI_xuefu()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_Btn_close = (UI_Btn_Close)GetChildAt(1);
			m_List_xf = (FairyGUI.GList)GetChildAt(2);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
