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
            _children.Insert(Math.Min(index, _children.Count), child);
            return child;
        }

        public GObject RemoveChild(GObject child, bool dispose = false)
        {
            int index = _children.IndexOf(child);
            if (index >= 0)
                RemoveChildAt(index, dispose);
            return child;
        }

        public virtual GObject RemoveChildAt(int index, bool dispose = false)
        {
            GObject child = _children[index];
            _children.RemoveAt(index);
            child.parent = null;
            if (dispose)
                child.Dispose();
            return child;
        }

        public void RemoveChildren()
        {
            RemoveChildren(0, -1, false);
        }

        public void RemoveChildren(int beginIndex, int endIndex, bool dispose)
        {
            if (endIndex < 0 || endIndex >= _children.Count)
                endIndex = _children.Count - 1;
            for (int i = beginIndex; i <= endIndex; i++)
                RemoveChildAt(beginIndex, dispose);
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

        public Transition GetTransition(string name)
        {
            return _transitions.Find(t => t.name == name);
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
                t.Stop(false, false);
            foreach (GObject child in _children.ToArray())
                child.Dispose();
            base.Dispose();
        }

        // Builds controllers, children in index order and transitions from the component's element,
        // then lets the class read them (ConstructFromXML).
        internal void ConstructFromResource(UIPackage pkg, XML xml)
        {
            XMLList elements = xml.Elements();
            foreach (XML e in elements)
                if (e.name == "controller")
                    _controllers.Add(new Controller(this, e));
            foreach (XML e in elements)
            {
                if (e.name == "controller")
                    continue;
                if (e.name == "transition")
                {
                    _transitions.Add(new Transition(this, e));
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

    public enum ButtonMode
    {
        Common,
        Check,
        Radio
    }

    public class GButton : GComponent
    {
        GObject _titleObject;
        GObject _iconObject;
        Controller _buttonController;
        string _title;
        bool _selected;
        EventListener _onChanged;

        public ButtonMode mode;
        public bool changeStateOnClick = true;

        public EventListener onChanged
        {
            get { return _onChanged ?? (_onChanged = new EventListener(this, "onChanged")); }
        }

        public string title
        {
            get { return _titleObject != null ? _titleObject.text : _title; }
            set
            {
                _title = value;
                if (_titleObject != null)
                    _titleObject.text = value;
            }
        }

        public override string text
        {
            get { return title; }
            set { title = value; }
        }

        public override string icon
        {
            get { return _iconObject != null ? _iconObject.icon : null; }
            set
            {
                if (_iconObject != null)
                    _iconObject.icon = value;
            }
        }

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

        // What a tap does to the button itself before onClick: a check button flips, a radio button sets.
        internal void Tap()
        {
            if (!changeStateOnClick || mode == ButtonMode.Common)
                return;
            bool was = _selected;
            selected = mode == ButtonMode.Check ? !_selected : true;
            if (_selected != was)
                onChanged.Call();
        }

        internal override void ConstructExtension(XML xml)
        {
            _titleObject = GetChild("title");
            _iconObject = GetChild("icon");
            _buttonController = GetController("button");
            ReadMode(xml);
        }

        internal override void Setup(XML xml)
        {
            base.Setup(xml);
            ReadMode(xml);
            string t = xml.GetAttribute("title", xml.GetAttribute("text"));
            if (t != null)
                title = t;
            string i = xml.GetAttribute("icon");
            if (i != null)
                icon = i;
            selected = xml.GetAttributeBool("selected", selected);
        }

        void ReadMode(XML xml)
        {
            string m = xml.GetAttribute("mode");
            if (m != null)
                mode = (ButtonMode)Enum.Parse(typeof(ButtonMode), m);
        }
    }

    public class GLabel : GComponent
    {
        GObject _titleObject;
        GObject _iconObject;
        string _title;

        public string title
        {
            get { return _titleObject != null ? _titleObject.text : _title; }
            set
            {
                _title = value;
                if (_titleObject != null)
                    _titleObject.text = value;
            }
        }

        public override string text
        {
            get { return title; }
            set { title = value; }
        }

        public override string icon
        {
            get { return _iconObject != null ? _iconObject.icon : null; }
            set
            {
                if (_iconObject != null)
                    _iconObject.icon = value;
            }
        }

        internal override void ConstructExtension(XML xml)
        {
            _titleObject = GetChild("title");
            _iconObject = GetChild("icon");
        }

        internal override void Setup(XML xml)
        {
            base.Setup(xml);
            string t = xml.GetAttribute("title", xml.GetAttribute("text"));
            if (t != null)
                title = t;
            string i = xml.GetAttribute("icon");
            if (i != null)
                icon = i;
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

    public class ScrollPane
    {
        readonly GComponent _owner;

        public bool touchEffect = true;
        public float posY { get; private set; }

        internal ScrollPane(GComponent owner)
        {
            _owner = owner;
        }

        public void SetPosY(float value, bool ani)
        {
            posY = value;
        }

        // Nothing is laid out: the content is taken as the visible children stacked one under another.
        public void ScrollBottom(bool ani = false)
        {
            float contentHeight = 0;
            for (int i = 0; i < _owner.numChildren; i++)
                if (_owner.GetChildAt(i).internalVisible)
                    contentHeight += _owner.GetChildAt(i).height;
            posY = Math.Max(0, contentHeight - _owner.height);
        }
    }

    public class GList : GComponent
    {
        readonly Dictionary<string, Queue<GObject>> _pool = new Dictionary<string, Queue<GObject>>();
        int _selectedIndex = -1;
        EventListener _onClickItem;

        public string defaultItem;
        public ScrollPane scrollPane { get; }

        public GList()
        {
            scrollPane = new ScrollPane(this);
        }

        public EventListener onClickItem
        {
            get { return _onClickItem ?? (_onClickItem = new EventListener(this, "onClickItem")); }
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

        public GObject GetFromPool(string url)
        {
            if (string.IsNullOrEmpty(url))
                url = defaultItem;
            Queue<GObject> queue;
            if (url != null && _pool.TryGetValue(url, out queue) && queue.Count > 0)
            {
                GObject obj = queue.Dequeue();
                obj.visible = true;
                return obj;
            }
            return UIPackage.CreateObjectFromURL(url);
        }

        public void ReturnToPool(GObject obj)
        {
            string url = obj.resourceURL;
            if (url == null)
                return;
            Queue<GObject> queue;
            if (!_pool.TryGetValue(url, out queue))
                _pool[url] = queue = new Queue<GObject>();
            queue.Enqueue(obj);
        }

        public GObject AddItemFromPool(string url = null)
        {
            return AddChild(GetFromPool(url));
        }

        public void RemoveChildToPool(GObject child)
        {
            RemoveChild(child);
            ReturnToPool(child);
        }

        public void RemoveChildrenToPool()
        {
            RemoveChildrenToPool(0, -1);
        }

        public void RemoveChildrenToPool(int beginIndex, int endIndex)
        {
            if (endIndex < 0 || endIndex >= _children.Count)
                endIndex = _children.Count - 1;
            for (int i = beginIndex; i <= endIndex; i++)
                RemoveChildToPool(_children[beginIndex]);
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

        public override GObject RemoveChildAt(int index, bool dispose = false)
        {
            if (index == _selectedIndex)
                _selectedIndex = -1;
            else if (index < _selectedIndex)
                _selectedIndex--;
            return base.RemoveChildAt(index, dispose);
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
            // Fixed items of the view: <item url="..." name="..." title="..." icon="..."/>.
            foreach (XML e in xml.Elements())
            {
                if (e.name != "item")
                    continue;
                GObject item = AddItemFromPool(e.GetAttribute("url"));
                item.name = e.GetAttribute("name", item.name);
                string t = e.GetAttribute("title");
                if (t != null)
                    item.text = t;
                string i = e.GetAttribute("icon");
                if (i != null)
                    item.icon = i;
            }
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

        GRoot()
        {
            name = "GRoot";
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
