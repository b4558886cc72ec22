// Stands in for the FairyGUI library's input and drawing: the host and the tests tap, type and
// read the visible UI through this class (not a FairyGUI API).
using System.Collections.Generic;
using System.Text;

namespace FairyGUI
{
    public static class UIDriver
    {
        // Path: names from GRoot down joined by '/'; a GList item by its index among the list's children.
        // Only visible objects under visible ancestors are found; among windows the topmost wins.
        public static GObject Find(string path)
        {
            GObject current = GRoot.inst;
            foreach (string part in path.Split('/'))
            {
                GComponent com = current as GComponent;
                if (com == null)
                    return null;
                current = FindChild(com, part);
                if (current == null)
                    return null;
            }
            return current;
        }

        static GObject FindChild(GComponent com, string part)
        {
            int index;
            if (com is GList && int.TryParse(part, out index))
                return index >= 0 && index < com.numChildren && com.GetChildAt(index).internalVisible ? com.GetChildAt(index) : null;
            if (com is GRoot)
            {
                for (int i = com.numChildren - 1; i >= 0; i--)
                    if (com.GetChildAt(i).name == part && com.GetChildAt(i).internalVisible)
                        return com.GetChildAt(i);
                return null;
            }
            for (int i = 0; i < com.numChildren; i++)
                if (com.GetChildAt(i).name == part && com.GetChildAt(i).internalVisible)
                    return com.GetChildAt(i);
            return null;
        }

        // A player's tap: the click goes to the object and bubbles up through its parents, as in
        // FairyGUI (a check button flips its selection first; a list reports the item it holds).
        public static bool Click(string path)
        {
            GObject target = Find(path);
            if (target == null)
                return false;
            List<GObject> chain = Chain(target);
            if (chain == null)
                return false;
            Stage.isTouchOnUI = true;
            try
            {
                foreach (GObject o in chain)
                {
                    GButton button = o as GButton;
                    if (button != null)
                        button.Tap();
                    o.onClick.Call(null);
                    GList list = o.parent as GList;
                    if (list != null && list.GetChildIndex(o) >= 0)
                        list.ClickItem(o);
                }
            }
            catch (System.Exception e)
            {
                // As in Unity, a handler's exception is logged and the player goes on.
                UnityEngine.Debug.LogException(e);
            }
            finally
            {
                Stage.isTouchOnUI = false;
            }
            return true;
        }

        // The object and its parents up to GRoot; null when one of them takes no touches.
        static List<GObject> Chain(GObject target)
        {
            List<GObject> chain = new List<GObject>();
            for (GObject o = target; o != null && !(o is GRoot); o = o.parent)
            {
                if (!o.touchable)
                    return null;
                chain.Add(o);
            }
            return chain;
        }

        // Typing into an input: it takes the focus (onFocusIn), gets the text and fires onChanged.
        // A newline in the text (or the two characters \n) is Enter, kept in the text as FairyGUI's
        // multi-line input keeps it.
        public static bool Input(string path, string text)
        {
            GTextInput input = Find(path) as GTextInput;
            if (input == null || Chain(input) == null)
                return false;
            input.RequestFocus();
            input.inputTextField.text = text.Replace("\\n", "\n");
            input.onChanged.Call();
            return true;
        }

        // One line per visible object: its path, and ": text" when it shows a text.
        public static string Dump()
        {
            StringBuilder sb = new StringBuilder();
            DumpChildren(GRoot.inst, null, sb);
            return sb.ToString();
        }

        static void DumpChildren(GComponent com, string prefix, StringBuilder sb)
        {
            for (int i = 0; i < com.numChildren; i++)
            {
                GObject child = com.GetChildAt(i);
                if (!child.internalVisible)
                    continue;
                string path = (prefix == null ? "" : prefix + "/") + (com is GList ? i.ToString() : child.name);
                string text = child is GLoader ? ((GLoader)child).url : child is GTextField || child is GLabel ? child.text : null;
                sb.Append(path);
                if (!string.IsNullOrEmpty(text))
                    sb.Append(": ").Append(text.Replace("\n", "\\n"));
                sb.Append('\n');
                GComponent sub = child as GComponent;
                if (sub != null)
                    DumpChildren(sub, path, sb);
            }
        }
    }
}
