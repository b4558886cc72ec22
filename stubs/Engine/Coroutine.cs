// Stand-in for Unity's engine: coroutines and what they yield.
using System;
using System.Collections;

namespace UnityEngine
{
    /// <summary>
    /// Runs coroutines one step per frame on the virtual clock. Unlike Unity, a yielded IEnumerator
    /// or Coroutine waits only one frame, not until it finishes.
    /// </summary>
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        internal bool done;
        int waitFrame;
        double resumeAt;
        AsyncOperation waitOperation;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            root = routine;
        }

        // Whether the coroutine resumes now, in the frame's coroutine pass.
        internal bool Ready()
        {
            if (done)
                return false;
            if (!owner || !owner.gameObject.activeInHierarchy)
            {
                done = true;
                return false;
            }
            if (Engine.frameCount <= waitFrame || Engine.elapsed < resumeAt - 1e-5)
                return false;
            return waitOperation == null || waitOperation.isDone;
        }

        internal void Step()
        {
            waitFrame = Engine.frameCount;
            resumeAt = 0;
            waitOperation = null;
            bool moved;
            try
            {
                moved = root.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                done = true;
                return;
            }
            if (!moved)
            {
                done = true;
                return;
            }
            object y = root.Current;
            if (y is WaitForSeconds w)
                resumeAt = Engine.elapsed + w.seconds;
            else if (y is AsyncOperation op)
                waitOperation = op;
        }
    }
}
