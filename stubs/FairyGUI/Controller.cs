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
        EventListener _onChanged;

        public string name;
        public int pageCount { get; private set; }

        internal Controller(GComponent owner, XML xml)
        {
            _owner = owner;
            name = xml.GetAttribute("name", string.Empty);
            pageCount = xml.GetAttributeInt("pages", 2);
            _selectedIndex = xml.GetAttributeInt("selected", 0);
        }

        public EventListener onChanged
        {
            get { return _onChanged ?? (_onChanged = new EventListener(this, "onChanged")); }
        }

        public int selectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (_selectedIndex == value)
                    return;
                SetSelectedIndex(value);
                onChanged.Call();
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

    public delegate void PlayCompleteCallback();

    public class Transition
    {
        readonly float _duration;
        float _elapsed;
        PlayCompleteCallback _onComplete;

        public string name;
        public bool playing { get; private set; }

        internal Transition(GComponent owner, XML xml)
        {
            name = xml.GetAttribute("name", string.Empty);
            _duration = xml.GetAttributeFloat("duration", 0);
        }

        public void Play()
        {
            Play(null);
        }

        public void Play(PlayCompleteCallback onComplete)
        {
            if (playing)
                Stop(true, true);
            playing = true;
            _elapsed = 0;
            _onComplete = onComplete;
            if (_duration <= 0)
            {
                Complete(true);
                return;
            }
            GRoot root = GRoot.inst;
            StageEngine.transitions.Add(this);
        }

        public void Stop()
        {
            Stop(true, false);
        }

        public void Stop(bool setToComplete, bool processCallback)
        {
            if (playing)
                Complete(processCallback);
        }

        internal void Tick(float dt)
        {
            _elapsed += dt;
            if (_elapsed >= _duration - 1e-4f)
                Complete(true);
        }

        void Complete(bool processCallback)
        {
            playing = false;
            StageEngine.transitions.Remove(this);
            PlayCompleteCallback cb = _onComplete;
            _onComplete = null;
            if (processCallback && cb != null)
                cb();
        }
    }
}
