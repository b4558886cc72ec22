/*
 * Starts actions on new background threads, logging any exception they throw. It also queues
 * actions under a lock for Update to run on the main thread in the order queued.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

/// <summary>
/// Runs work on a background thread and hands actions back to the main thread's Update.
/// </summary>
public class Loom : SingleMonoBase<Loom>
{
    private static readonly List<Action> _queue = new List<Action>();

    public static void RunAsync(Action action)
    {
        // Ensures the Loom object exists so that its Update drains the queue. Call from the main
        // thread, since this may create a GameObject.
        GetInstance();
        Thread thread = new Thread(() =>
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogError("Loom.RunAsync: " + e);
            }
        });
        thread.IsBackground = true;
        thread.Start();
    }

    public static void QueueOnMainThread(Action action)
    {
        lock (_queue)
        {
            _queue.Add(action);
        }
    }

    protected override void Update()
    {
        List<Action> actions;
        lock (_queue)
        {
            // Copied and cleared under the lock, so actions run outside it and can queue more for
            // the next frame.
            actions = new List<Action>(_queue);
            _queue.Clear();
        }
        foreach (Action action in actions)
        {
            action();
        }
    }
}
