/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Panel binding four children in order: close button, share button, title block and an
	/// explanation list.
	/// </summary>
	public class UI_jieshi: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpq74ri4y";

		public UI_Btn_Close m_Btn_close;
		public UI_Btn_orange_6 m_Btn_share;
		/// <summary>
		/// Nested UI_jieshiwenzi, which carries its own title and pinyin text fields.
		/// </summary>
		public UI_jieshiwenzi m_Com_title;
		public FairyGUI.GList m_exp_list;
		public static UI_jieshi CreateInstance()
		{
			return (UI_jieshi)FairyGUI.UIPackage.CreateObject("主界面", "jieshi");
		}

		public UI_jieshi()
		{
		}

		/// <summary>
		/// The base call creates the children. Indices 0 to 3 are cast to fixed types, so the title
		/// block at 2 must be created as UI_jieshiwenzi or construction throws.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_Btn_close = (UI_Btn_Close)GetChildAt(0);
			m_Btn_share = (UI_Btn_orange_6)GetChildAt(1);
			m_Com_title = (UI_jieshiwenzi)GetChildAt(2);
			m_exp_list = (FairyGUI.GList)GetChildAt(3);
		}

        public override void Dispose()
        {
            // Unregisters this panel, then disposes it.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
