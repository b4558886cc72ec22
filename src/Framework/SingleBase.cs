using UnityEngine;

/// <summary>
/// Plain singleton: one instance per type, made on first use.
/// </summary>
public class SingleBase<T> where T : class, new()
{
    private static T _instance;

    public static T Instance()
    {
        if (_instance == null)
        {
            _instance = new T();
        }
        return _instance;
    }
}

/// <summary>
/// MonoBehaviour singleton: the first GetInstance makes a GameObject holding T that survives scene loads.
/// </summary>
public class SingleMonoBase<T> : MonoBehaviour where T : SingleMonoBase<T>
{
    private static T _instance;

    public static T GetInstance()
    {
        if (!_instance)
        {
            GameObject go = new GameObject(typeof(T).Name);
            DontDestroyOnLoad(go);
            _instance = go.AddComponent<T>();
        }
        return _instance;
    }

    protected virtual void Update()
    {
    }
}
