using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pool of effect objects by res id. The Spine art is absent, so each spawn is a blank placeholder
/// GameObject named after its res id, marked with ResPrefabId.
/// </summary>
public class GamePoolManager : SingleBase<GamePoolManager>
{
    private readonly Dictionary<int, Stack<Transform>> _pool = new Dictionary<int, Stack<Transform>>();
    private int _uuid = 0;

    public Transform Spawn(int resId, Transform parent = null)
    {
        Transform t = Take(resId);
        t.parent = parent;
        t.gameObject.SetActive(true);
        return t;
    }

    /// <summary>
    /// The object comes inactive on the next frame; the callback places and activates it.
    /// </summary>
    public void SpawnAsync(int resId, Action<Transform> callback)
    {
        SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(LoadAsync(resId, callback));
    }

    private IEnumerator LoadAsync(int resId, Action<Transform> callback)
    {
        yield return null;
        Transform t = Take(resId);
        t.gameObject.SetActive(false);
        callback(t);
    }

    public void UnSpawn(Transform t)
    {
        ResPrefabId mark = t.GetComponent<ResPrefabId>();
        if (mark == null)
        {
            return;
        }
        t.gameObject.SetActive(false);
        t.parent = null;
        Stack<Transform> stack;
        if (!_pool.TryGetValue(mark.resId, out stack))
        {
            stack = new Stack<Transform>();
            _pool.Add(mark.resId, stack);
        }
        stack.Push(t);
    }

    private Transform Take(int resId)
    {
        Stack<Transform> stack;
        if (_pool.TryGetValue(resId, out stack))
        {
            while (stack.Count > 0)
            {
                Transform pooled = stack.Pop();
                // Objects destroyed while pooled are dropped.
                if (pooled)
                {
                    return pooled;
                }
            }
        }
        GameObject go = new GameObject("Spine_" + resId);
        ResPrefabId id = go.AddComponent<ResPrefabId>();
        id.resId = resId;
        id.uuid = ++_uuid;
        id.obj = go;
        return go.transform;
    }
}
