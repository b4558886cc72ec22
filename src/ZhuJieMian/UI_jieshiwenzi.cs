/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Component holding two text fields, a title at index 0 and a pinyin text at index 1.
	/// </summary>
	public class UI_jieshiwenzi: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpq74ri4z";

		public FairyGUI.GTextField m_title;
		public FairyGUI.GTextField m_pinyin;
		public static UI_jieshiwenzi CreateInstance()
		{
			return (UI_jieshiwenzi)FairyGUI.UIPackage.CreateObject("主界面", "jieshiwenzi");
		}

		public UI_jieshiwenzi()
		{
		}

		/// <summary>
		/// The base call builds the children first; swapping the two text children in the editor
		/// would swap which field holds which text without any error.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_title = (FairyGUI.GTextField)GetChildAt(0);
			m_pinyin = (FairyGUI.GTextField)GetChildAt(1);
		}

        public override void Dispose()
        {
            // Removes this component's observer entries before disposal.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}
