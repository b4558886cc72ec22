/** This is a generated file. **/

namespace AllGlobal
{
	public class UI_word_bg: FairyGUI.GComponent
	{
		public const string URL = "ui://76o4yqjutjrzi20";

		public FairyGUI.GTextField m_word;
		public FairyGUI.Transition t_noraml;
		public static UI_word_bg CreateInstance()
		{
			return (UI_word_bg)FairyGUI.UIPackage.CreateObject("AllGlobal", "word_bg");
		}

		public UI_word_bg()
		{
		}

		/// <summary>
		/// Binds the text field at child 0 and the first transition as t_noraml; both exist only
		/// after the base call has built them from the XML.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_word = (FairyGUI.GTextField)GetChildAt(0);
			t_noraml = GetTransitionAt(0);
		}
	}
}
