/** This is a generated file. **/

using NativeUI;
using UnityEngine;

namespace AllGlobal
{
	/// <summary>
	/// Component that carries a text and an integer x/y position alongside its display. It exposes
	/// a UI_word_bg child and four transitions.
	/// </summary>
	public class UI_word_item: FairyGUI.GComponent
	{
		public int _selectIndex = 0;
		public string _text = "";
		public Vector2Int _pos = Vector2Int.zero;
		public const string URL = "ui://76o4yqjutjrzi1z";

		public UI_word_bg m_item;
		public FairyGUI.Transition t_succeed;
		public FairyGUI.Transition t_select;
		public FairyGUI.Transition t_unselect;
		public FairyGUI.Transition t_error;
		/// <summary>
		/// Makes the item visible and records its text and position. It leaves m_item and the
		/// transitions untouched, so nothing shown on screen changes here.
		/// </summary>
		public void SetItem(string text, int posx, int posy)
		{
			visible = true;
			_text = text;
            // _pos is a field, not a property, so its x and y can be assigned in place. For
            // example, SetItem("A", 2, 3) leaves _pos at (2, 3) and _text at "A".
            _pos.x = posx;
            _pos.y = posy;
		}
		public static UI_word_item CreateInstance()
		{
			return (UI_word_item)FairyGUI.UIPackage.CreateObject("AllGlobal", "word_item");
		}

		public UI_word_item()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 0 is cast to UI_word_bg, which works only after BindAll has registered that
			// type.
			m_item = (UI_word_bg)GetChildAt(0);
			t_succeed = GetTransitionAt(0);
			t_select = GetTransitionAt(1);
			t_unselect = GetTransitionAt(2);
			t_error = GetTransitionAt(3);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

    }
}
