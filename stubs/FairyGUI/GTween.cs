// Stands in for the FairyGUI library (GTween, GTweener): tweens ticked each frame by StageEngine.
using System;

namespace FairyGUI
{
    public delegate void GTweenCallback();
    public delegate void GTweenCallback1(GTweener tweener);

    public class TweenValue
    {
        public double d;
    }

    public static class GTween
    {
        public static GTweener To(float startValue, float endValue, float duration)
        {
            GRoot root = GRoot.inst;
            GTweener tweener = new GTweener(startValue, endValue, duration);
            StageEngine.tweens.Add(tweener);
            return tweener;
        }
    }

    public class GTweener
    {
        readonly float _start;
        readonly float _end;
        readonly float _duration;
        float _delay;
        float _elapsed;
        bool _started;
        GTweenCallback _onStart;
        GTweenCallback1 _onUpdate;
        internal Action<float> setter;

        public TweenValue value { get; } = new TweenValue();

        internal GTweener(float start, float end, float duration)
        {
            _start = start;
            _end = end;
            _duration = duration;
            value.d = start;
        }

        public GTweener SetDelay(float delay)
        {
            _delay = delay;
            return this;
        }

        public GTweener OnStart(GTweenCallback callback)
        {
            _onStart = callback;
            return this;
        }

        public GTweener OnUpdate(GTweenCallback1 callback)
        {
            _onUpdate = callback;
            return this;
        }

        internal void Tick(float dt)
        {
            _elapsed += dt;
            if (_elapsed < _delay)
                return;
            if (!_started)
            {
                _started = true;
                if (_onStart != null)
                    _onStart();
            }
            float t = _duration > 0 ? Math.Min(1, (_elapsed - _delay) / _duration) : 1;
            // FairyGUI's default ease, QuadOut.
            float eased = -t * (t - 2);
            float x = _start + (_end - _start) * eased;
            value.d = x;
            if (setter != null)
                setter(x);
            if (_onUpdate != null)
                _onUpdate(this);
            if (t >= 1)
            {
                // A finished tween only leaves the list. FairyGUI's GTweener also offers an
                // OnComplete callback, which this stub cannot set.
                StageEngine.tweens.Remove(this);
            }
        }
    }
}
