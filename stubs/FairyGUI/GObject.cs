// Stands in for the FairyGUI library (GObject and the plain display objects). Nothing is drawn:
// UIDriver.Dump prints the visible tree instead.
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI
{
    public enum AlignType
    {
        Left,
        Right
    }

    public enum FillType
    {
        None,
        Scale
    }

    public static class Stage
    {
        public static bool isTouchOnUI { get; internal set; }
    }

    public class GObject
    {
        internal static GObject focused;

        public string name = string.Empty;
        public object data;
        public float y;
        public float width;
        public float height;
        public float scaleX = 1;
        public float scaleY = 1;
        public float alpha = 1;
        public bool touchable = true;
        public bool grayed;
        public int sortingOrder;
        public bool visible = true;

        string _gameObjectName;
        EventListener _onClick;
        EventListener _onFocusIn;

        // Display gear: shown only on these pages of a controller of the parent.
        internal Controller gearController;
        internal int[] gearPages;

        public GComponent parent { get; internal set; }
        public string resourceURL { get; internal set; }
        public bool isDisposed { get; private set; }

        public string gameObjectName
        {
            get { return _gameObjectName ?? name; }
            set { _gameObjectName = value; }
        }

        public EventListener onClick
        {
            get { return _onClick ?? (_onClick = new EventListener()); }
        }

        public EventListener onFocusIn
        {
            get { return _onFocusIn ?? (_onFocusIn = new EventListener()); }
        }

        internal bool internalVisible
        {
            get { return visible && !isDisposed && (gearController == null || System.Array.IndexOf(gearPages, gearController.selectedIndex) >= 0); }
        }

        public virtual string text
        {
            get { return null; }
            set { }
        }

        public GGraph asGraph
        {
            get { return this as GGraph; }
        }

        public GImage asImage
        {
            get { return this as GImage; }
        }

        public GTextField asTextField
        {
            get { return this as GTextField; }
        }

        public GList asList
        {
            get { return this as GList; }
        }

        public void RequestFocus()
        {
            if (focused != this)
            {
                focused = this;
                onFocusIn.Call();
            }
        }

        public void RemoveFromParent()
        {
            if (parent != null)
                parent.RemoveChild(this);
        }

        public GTweener TweenFade(float endValue, float duration)
        {
            GTweener tweener = GTween.To(alpha, endValue, duration);
            tweener.setter = v => alpha = v;
            return tweener;
        }

        public virtual void Dispose()
        {
            if (isDisposed)
                return;
            isDisposed = true;
            RemoveFromParent();
            if (focused == this)
                focused = null;
        }

        // Attributes of the object's element in a package view file.
        internal virtual void Setup(XML xml)
        {
            name = xml.GetAttribute("name", name);
            visible = xml.GetAttributeBool("visible", true);
        }
    }

    public class GImage : GObject
    {
    }

    public class GGroup : GObject
    {
    }

    public class GoWrapper
    {
        public bool supportStencil;
        public Vector3 position;
        public GameObject wrapTarget { get; set; }
    }

    public class GGraph : GObject
    {
        /// <summary>
        /// The body is empty, so the wrapper is never attached. FairyGUI's GGraph shows the wrapped
        /// GameObject in place of the graph.
        /// </summary>
        public void SetNativeObject(GoWrapper obj)
        {
        }
    }

    public class NTexture
    {
        /// <summary>
        /// The texture argument is dropped, while FairyGUI's NTexture keeps it as its native
        /// texture.
        /// </summary>
        public NTexture(Texture2D texture)
        {
        }
    }

    public class GLoader : GObject
    {
        /// <summary>
        /// This is a plain field, so setting it loads nothing. In FairyGUI, setting GLoader.url
        /// loads the image or object it names.
        /// </summary>
        public string url;
        public NTexture texture;
        public FillType fill;
        public Color color = Color.white;

        public string icon
        {
            get { return url; }
            set { url = value; }
        }
    }

    public class GTextField : GObject
    {
        // Width of one character for textWidth: nothing is laid out, so text is measured by length.
        const float CharWidth = 24;

        string _text = string.Empty;

        public AlignType align;

        public override string text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; }
        }

        public int textLines
        {
            get { return text.Split('\n').Length; }
        }

        public float textWidth
        {
            get
            {
                int longest = 0;
                foreach (string line in text.Split('\n'))
                    longest = System.Math.Max(longest, line.Length);
                return longest * CharWidth;
            }
        }

        internal override void Setup(XML xml)
        {
            base.Setup(xml);
            text = xml.GetAttribute("text", text);
        }
    }

    public class InputTextField
    {
        string _text = string.Empty;

        public string text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; }
        }
    }

    public class GTextInput : GTextField
    {
        EventListener _onChanged;

        public InputTextField inputTextField { get; } = new InputTextField();

        public EventListener onChanged
        {
            get { return _onChanged ?? (_onChanged = new EventListener()); }
        }

        public override string text
        {
            get { return inputTextField.text; }
            set { inputTextField.text = value; }
        }
    }
}
