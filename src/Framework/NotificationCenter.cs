using System;
using System.Collections.Generic;

public class Notification
{
    public object Object;

    public Notification(object obj)
    {
        this.Object = obj;
    }
}

/// <summary>
/// Observers registered by owner and name; a post calls every observer of that name in the order added.
/// </summary>
public class NotificationCenter
{
    private class Observer
    {
        public object owner;
        public Action<Notification> callback;
        public string name;
    }

    private static NotificationCenter _default;

    private readonly List<Observer> _observers = new List<Observer>();

    public static NotificationCenter DefaultCenter()
    {
        if (_default == null)
        {
            _default = new NotificationCenter();
        }
        return _default;
    }

    public void AddObserver(object owner, Action<Notification> callback, string name)
    {
        foreach (Observer o in _observers)
        {
            if (o.owner == owner && o.name == name && o.callback == callback)
            {
                return;
            }
        }
        _observers.Add(new Observer { owner = owner, callback = callback, name = name });
    }

    public void RemoveObserver(object owner)
    {
        _observers.RemoveAll(o => o.owner == owner);
    }

    public void PostNotification(string name, object obj = null)
    {
        Notification notif = new Notification(obj);
        // Observers removed by an earlier callback of this post are skipped.
        foreach (Observer o in _observers.FindAll(x => x.name == name))
        {
            if (_observers.Contains(o))
            {
                o.callback(notif);
            }
        }
    }
}
