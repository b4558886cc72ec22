/** This is a generated file. **/

using NativeUI;

namespace AllGlobal
{
	/// <summary>
	/// Component with an image at child 0, a text field at child 1 and three transitions. Unlike
	/// UI_word_item, it has no select transition and no position.
	/// </summary>
	public class UI_word_item_6: FairyGUI.GComponent
	{
        public string _text = "";
        public const string URL = "ui://76o4yqjuxwdci97";

		public FairyGUI.GImage m_item;
		public FairyGUI.GTextField m_word;
		public FairyGUI.Transition t_succeed;
		public FairyGUI.Transition t_unselect;
		public FairyGUI.Transition t_error;
		public static UI_word_item_6 CreateInstance()
		{
			return (UI_word_item_6)FairyGUI.UIPackage.CreateObject("AllGlobal", "word_item_6");
		}

		public UI_word_item_6()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_item = (FairyGUI.GImage)GetChildAt(0);
			m_word = (FairyGUI.GTextField)GetChildAt(1);
			// Transitions are bound by index, so t_unselect here is index 1, whereas in
			// UI_word_item it is index 2. The two classes do not share index positions.
			t_succeed = GetTransitionAt(0);
			t_unselect = GetTransitionAt(1);
			t_error = GetTransitionAt(2);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

    }
}
