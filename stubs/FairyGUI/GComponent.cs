// Stands in for the FairyGUI library (GComponent, GButton, GLabel, GList, ScrollPane, GRoot).
using System;
using System.Collections.Generic;
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI
{
    public class GComponent : GObject
    {
        internal readonly List<GObject> _children = new List<GObject>();
        internal readonly List<Controller> _controllers = new List<Controller>();
        internal readonly List<Transition> _transitions = new List<Transition>();

        public int numChildren
        {
            get { return _children.Count; }
        }

        public GObject AddChild(GObject child)
        {
            return AddChildAt(child, _children.Count);
        }

        public virtual GObject AddChildAt(GObject child, int index)
        {
            if (child.parent == this)
            {
                SetChildIndex(child, index);
                return child;
            }
            child.RemoveFromParent();
            child.parent = this;
            // An index past the end is clamped to the end here, while FairyGUI's AddChildAt throws
            // for an index outside 0 to numChildren.
            _children.Insert(Math.Min(index, _children.Count), child);
            return child;
        }

        public GObject RemoveChild(GObject child)
        {
            int index = _children.IndexOf(child);
            if (index >= 0)
                RemoveChildAt(index);
            return child;
        }

        public virtual GObject RemoveChildAt(int index)
        {
            GObject child = _children[index];
            _children.RemoveAt(index);
            child.parent = null;
            return child;
        }

        public void RemoveChildren()
        {
            while (_children.Count > 0)
                RemoveChildAt(0);
        }

        public GObject GetChild(string name)
        {
            return _children.Find(c => c.name == name);
        }

        public GObject GetChildAt(int index)
        {
            return _children[index];
        }

        public int GetChildIndex(GObject child)
        {
            return _children.IndexOf(child);
        }

        public void SetChildIndex(GObject child, int index)
        {
            _children.Remove(child);
            // An object that is not a child is inserted here without its parent being set, while
            // FairyGUI's SetChildIndex throws an ArgumentException for it.
            _children.Insert(Math.Max(0, Math.Min(index, _children.Count)), child);
        }

        public Controller GetController(string name)
        {
            return _controllers.Find(c => c.name == name);
        }

        public Controller GetControllerAt(int index)
        {
            return _controllers[index];
        }

        public Transition GetTransitionAt(int index)
        {
            return _transitions[index];
        }

        public virtual void ConstructFromXML(XML xml)
        {
        }

        public override void Dispose()
        {
            if (isDisposed)
                return;
            foreach (Transition t in _transitions)
                t.Stop();
            foreach (GObject child in _children.ToArray())
                child.Dispose();
            base.Dispose();
        }

        // Builds controllers, children in index order and transitions from the component's element,
        // then lets the class read them (ConstructFromXML).
        internal void ConstructFromResource(UIPackage pkg, XML xml)
        {
            List<XML> elements = xml.Elements();
            foreach (XML e in elements)
                if (e.name == "controller")
                    _controllers.Add(new Controller(this, e));
            foreach (XML e in elements)
            {
                if (e.name == "controller")
                    continue;
                if (e.name == "transition")
                {
                    _transitions.Add(new Transition(e));
                    continue;
                }
                GObject child = pkg.CreateChild(e);
                child.Setup(e);
                string page = e.GetAttribute("page");
                if (page != null)
                {
                    int colon = page.IndexOf(':');
                    child.gearController = GetController(page.Substring(0, colon));
                    child.gearPages = Array.ConvertAll(page.Substring(colon + 1).Split(','), int.Parse);
                    if (child.gearController == null)
                        Debug.LogWarning("FairyGUI: no controller for page=\"" + page + "\" in " + name);
                }
                AddChild(child);
            }
            ConstructExtension(xml);
            ConstructFromXML(xml);
        }

        internal virtual void ConstructExtension(XML xml)
        {
        }
    }

    /// <summary>
    /// FairyGUI's ButtonMode also has Radio, so a mode attribute of Radio makes Enum.Parse in
    /// GButton.ConstructExtension throw an ArgumentException here.
    /// </summary>
    public enum ButtonMode
    {
        Common,
        Check
    }

    // Unlike FairyGUI's, this GButton is a GLabel, so the title child serves both.
    public class GButton : GLabel
    {
        Controller _buttonController;
        bool _selected;

        public ButtonMode mode;
        public bool changeStateOnClick = true;

        public bool selected
        {
            get { return _selected; }
            set
            {
                if (mode == ButtonMode.Common || _selected == value)
                    return;
                _selected = value;
                if (_buttonController != null && _buttonController.pageCount > 1)
                    _buttonController.selectedIndex = value ? 1 : 0;
            }
        }

        // What a tap does to the button itself before onClick: a check button flips.
        internal void Tap()
        {
            if (changeStateOnClick)
                selected = !_selected;
        }

        internal override void ConstructExtension(XML xml)
        {
            base.ConstructExtension(xml);
            _buttonController = GetController("button");
            string m = xml.GetAttribute("mode");
            if (m != null)
                mode = (ButtonMode)Enum.Parse(typeof(ButtonMode), m);
        }
    }

    public class GLabel : GComponent
    {
        GObject _titleObject;
        string _title;

        public override string text
        {
            get { return _titleObject != null ? _titleObject.text : _title; }
            set
            {
                _title = value;
                if (_titleObject != null)
                    _titleObject.text = value;
            }
        }

        internal override void ConstructExtension(XML xml)
        {
            _titleObject = GetChild("title");
        }

        internal override void Setup(XML xml)
        {
            base.Setup(xml);
            string t = xml.GetAttribute("text");
            if (t != null)
                text = t;
        }
    }

    public class GProgressBar : GComponent
    {
        GObject _titleObject;
        double _value;

        public double max = 100;

        // The title child shows the percent, FairyGUI's default title type.
        public double value
        {
            get { return _value; }
            set
            {
                _value = value;
                if (_titleObject != null)
                    _titleObject.text = Math.Floor(max > 0 ? value / max * 100 : 0) + "%";
            }
        }

        internal override void ConstructExtension(XML xml)
        {
            _titleObject = GetChild("title");
        }
    }

    // Nothing is laid out, so nothing scrolls.
    public class ScrollPane
    {
        public bool touchEffect = true;

        public void SetPosY(float value, bool ani)
        {
        }

        public void ScrollBottom()
        {
        }
    }

    public class GList : GComponent
    {
        readonly Dictionary<string, Queue<GObject>> _pool = new Dictionary<string, Queue<GObject>>();
        int _selectedIndex = -1;
        EventListener _onClickItem;

        public string defaultItem;
        public ScrollPane scrollPane { get; } = new ScrollPane();

        public EventListener onClickItem
        {
            get { return _onClickItem ?? (_onClickItem = new EventListener()); }
        }

        public int selectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                _selectedIndex = value;
                for (int i = 0; i < _children.Count; i++)
                    if (_children[i] is GButton button)
                        button.selected = i == value;
            }
        }

        // An item of the default kind, from the pool when one was returned there.
        public GObject AddItemFromPool()
        {
            Queue<GObject> queue;
            if (defaultItem != null && _pool.TryGetValue(defaultItem, out queue) && queue.Count > 0)
            {
                GObject obj = queue.Dequeue();
                obj.visible = true;
                return AddChild(obj);
            }
            return AddChild(UIPackage.CreateObjectFromURL(defaultItem));
        }

        public void RemoveChildrenToPool()
        {
            while (_children.Count > 0)
            {
                GObject child = _children[0];
                RemoveChildAt(0);
                string url = child.resourceURL;
                if (url == null)
                    continue;
                Queue<GObject> queue;
                if (!_pool.TryGetValue(url, out queue))
                    _pool[url] = queue = new Queue<GObject>();
                queue.Enqueue(child);
            }
        }

        public override GObject AddChildAt(GObject child, int index)
        {
            bool added = child.parent != this;
            if (added && child is GButton button)
            {
                button.selected = false;
                button.changeStateOnClick = false;
            }
            base.AddChildAt(child, index);
            if (added && _selectedIndex >= GetChildIndex(child))
                _selectedIndex++;
            return child;
        }

        public override GObject RemoveChildAt(int index)
        {
            if (index == _selectedIndex)
                _selectedIndex = -1;
            else if (index < _selectedIndex)
                _selectedIndex--;
            return base.RemoveChildAt(index);
        }

        // A tap on an item: the list selects it and reports it with onClickItem (data = the item).
        internal void ClickItem(GObject item)
        {
            selectedIndex = GetChildIndex(item);
            onClickItem.Call(item);
        }

        internal override void Setup(XML xml)
        {
            base.Setup(xml);
            defaultItem = xml.GetAttribute("defaultItem", defaultItem);
            // Fixed items of the view: <item/>, each the default item.
            foreach (XML e in xml.Elements())
                if (e.name == "item")
                    AddItemFromPool();
        }
    }

    public class GRoot : GComponent
    {
        static GRoot _inst;
        readonly StageEngine _engine;

        // A new root (with its ticking GameObject) after the engine dropped every GameObject.
        public static GRoot inst
        {
            get
            {
                if (_inst == null || !_inst._engine)
                    _inst = new GRoot();
                return _inst;
            }
        }

        /// <summary>
        /// FairyGUI keeps one GRoot for the program's life. This stub builds a new root whenever
        /// the StageEngine object is gone, and that root clears the static tween and transition
        /// lists, so anything still running stops without completing.
        /// </summary>
        GRoot()
        {
            name = "GRoot";
            // The size is a fixed 720 by 1280 here, while FairyGUI's GRoot takes its size from the
            // screen.
            width = 720;
            height = 1280;
            StageEngine.tweens.Clear();
            StageEngine.transitions.Clear();
            focused = null;
            GameObject go = new GameObject("Stage");
            UnityEngine.Object.DontDestroyOnLoad(go);
            _engine = go.AddComponent<StageEngine>();
        }
    }

    // The hidden behaviour whose Update ticks tweens and transitions by the frame's time.
    public class StageEngine : MonoBehaviour
    {
        internal static readonly List<GTweener> tweens = new List<GTweener>();
        internal static readonly List<Transition> transitions = new List<Transition>();

        void Update()
        {
            float dt = Time.deltaTime;
            foreach (GTweener t in tweens.ToArray())
                t.Tick(dt);
            foreach (Transition t in transitions.ToArray())
                t.Tick(dt);
        }
    }
}
