using UnityEngine;

/// <summary>
/// Loads assets by path. Asset bundles are not built here, so every bundle name is served from Resources.
/// </summary>
public class ResourceManagerCenter
{
    private static ResourceManagerCenter _instance;

    public static ResourceManagerCenter GetInstance()
    {
        if (_instance == null)
        {
            _instance = new ResourceManagerCenter();
        }
        return _instance;
    }

    public T LoadAssetToMemory<T>(string path, string bundle) where T : Object
    {
        return Resources.Load<T>(path);
    }
}

/// <summary>
/// The bundle set is the Resources folder: Init checks it is there, LoadData reads the config tables anew.
/// </summary>
public class AssetBundlesManager : SingleBase<AssetBundlesManager>
{
    public void Init()
    {
        if (Resources.Load<TextAsset>("Config/UIWindowPO") == null)
        {
            Debug.LogError("资源目录缺少配置表 Config/UIWindowPO");
        }
    }

    public void LoadData()
    {
        PropertyManager.Clear();
    }
}
