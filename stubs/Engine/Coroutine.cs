// Stand-in for Unity's engine: coroutines and what they yield.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        int waitFrame;
        double resumeAt;
        bool endOfFrame;
        Coroutine waitCoroutine;
        AsyncOperation waitOperation;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            root = routine;
            stack.Push(routine);
        }

        // Whether the coroutine resumes now: in the frame's coroutine pass, or at the end of the frame.
        internal bool Ready(bool atEndOfFrame)
        {
            if (done)
                return false;
            if (!owner || !owner.gameObject.activeInHierarchy)
            {
                done = true;
                return false;
            }
            if (endOfFrame != atEndOfFrame)
                return false;
            if (endOfFrame)
                return true;
            if (Engine.frameCount <= waitFrame || Engine.scaledTime < resumeAt - 1e-5)
                return false;
            if (waitCoroutine != null && !waitCoroutine.done)
                return false;
            return waitOperation == null || waitOperation.isDone;
        }

        internal void Step()
        {
            waitFrame = Engine.frameCount;
            resumeAt = 0;
            endOfFrame = false;
            waitCoroutine = null;
            waitOperation = null;
            while (!done)
            {
                IEnumerator top = stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    done = true;
                    return;
                }
                if (!moved)
                {
                    stack.Pop();
                    done = stack.Count == 0;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                if (y is WaitForSeconds w)
                    resumeAt = Engine.scaledTime + w.seconds;
                else if (y is WaitForEndOfFrame)
                    endOfFrame = true;
                else if (y is Coroutine c)
                    waitCoroutine = c;
                else if (y is AsyncOperation op)
                    waitOperation = op;
                return;
            }
        }
    }
}
