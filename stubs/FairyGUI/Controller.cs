// Stands in for the FairyGUI library (Controller and Transition). A transition animates nothing:
// it plays for its duration of virtual time, then completes.
using System;
using FairyGUI.Utils;

namespace FairyGUI
{
    public class Controller
    {
        readonly GComponent _owner;
        int _selectedIndex;

        public string name;
        public int pageCount { get; private set; }

        internal Controller(GComponent owner, XML xml)
        {
            _owner = owner;
            name = xml.GetAttribute("name", string.Empty);
            pageCount = xml.GetAttributeInt("pages", 2);
            _selectedIndex = xml.GetAttributeInt("selected", 0);
        }

        public int selectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                // Unlike FairyGUI, whose setter fires onChanged after a page change, this setter
                // only stores the page, because this Controller has no onChanged.
                if (_selectedIndex != value)
                    SetSelectedIndex(value);
            }
        }

        // Changes the page without firing onChanged.
        public void SetSelectedIndex(int value)
        {
            if (value < -1 || value >= pageCount)
                throw new IndexOutOfRangeException("Controller " + name + " of " + _owner.name + ": page " + value + " of " + pageCount);
            _selectedIndex = value;
        }
    }

    public class Transition
    {
        readonly float _duration;
        float _elapsed;

        public bool playing { get; private set; }

        internal Transition(XML xml)
        {
            _duration = xml.GetAttributeFloat("duration", 0);
        }

        public void Play()
        {
            Stop();
            playing = true;
            _elapsed = 0;
            if (_duration <= 0)
            {
                Complete();
                return;
            }
            GRoot root = GRoot.inst;
            StageEngine.transitions.Add(this);
        }

        internal void Stop()
        {
            if (playing)
                Complete();
        }

        internal void Tick(float dt)
        {
            _elapsed += dt;
            if (_elapsed >= _duration - 1e-4f)
                Complete();
        }

        void Complete()
        {
            playing = false;
            StageEngine.transitions.Remove(this);
        }
    }
}
