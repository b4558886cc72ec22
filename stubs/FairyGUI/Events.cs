// Stands in for the FairyGUI library (events): EventListener, EventContext and the callback types.
namespace FairyGUI
{
    public delegate void EventCallback0();
    public delegate void EventCallback1(EventContext context);

    public class EventContext
    {
        public object data;
    }

    public class EventListener
    {
        EventCallback0 _callback0;
        EventCallback1 _callback1;

        public bool isEmpty
        {
            get { return _callback0 == null && _callback1 == null; }
        }

        // An equal delegate is kept once (removed, then added at the end).
        public void Add(EventCallback0 callback)
        {
            _callback0 -= callback;
            _callback0 += callback;
        }

        // The unused flag makes `delegate { }` choose the no-argument form, as Unity's compiler did.
        public void Add(EventCallback1 callback, bool unused = false)
        {
            _callback1 -= callback;
            _callback1 += callback;
        }

        public void Set(EventCallback0 callback)
        {
            Clear();
            if (callback != null)
                Add(callback);
        }

        public void Clear()
        {
            _callback0 = null;
            _callback1 = null;
        }

        public bool Call()
        {
            return Call(null);
        }

        public bool Call(object data)
        {
            if (isEmpty)
                return false;
            EventContext context = new EventContext { data = data };
            EventCallback1 cb1 = _callback1;
            EventCallback0 cb0 = _callback0;
            if (cb1 != null)
                cb1(context);
            if (cb0 != null)
                cb0();
            return true;
        }
    }
}
