/*
 * Static wrappers over GamePoolManager that spawn pooled objects by resource id, either
 * synchronously or through a callback, and return them to the pool. Only objects carrying a
 * ResPrefabId are given back; any other object is only logged.
 */
using BlurOptimized;
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

public static class ResDataManager
{

    public static void SpwanAsycnSingle(int resId, Transform parent, Action<GameObject> action)
    {
        // Parents and activates the spawned object before the caller's action sees it; the
        // overload without a parent does neither.
        SingleBase<GamePoolManager>.Instance().SpawnAsync(resId, (obj) =>
         {
             obj.parent = parent;
             obj.gameObject.SetActive(true);

             action(obj.gameObject);
         });
    }

    

    public static void SpwanAsycnSingle(int resId, Action<GameObject> action)
    {
        SingleBase<GamePoolManager>.Instance().SpawnAsync(resId, (obj) =>
        {          
            action(obj.gameObject);
        });
    }

    public static GameObject SpwanGun(int resId, Transform parent)
    {
        // Resets local position, rotation and scale after parenting, so the object sits exactly at
        // the parent's origin; SpwanSingle keeps whatever transform the pool gives.
        GameObject obj = SingleBase<GamePoolManager>.Instance().Spawn(resId, parent).gameObject;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localScale = Vector3.one;
        obj.SetActive(true);

        return obj;
    }

    public static GameObject SpwanSingle(int resId, Transform parent)
    {
        GameObject obj = SingleBase<GamePoolManager>.Instance().Spawn(resId, parent).gameObject;

        obj.SetActive(true);

        return obj;
    }

    public static void Destory(Transform form)
    {
        if (form.GetComponent<ResPrefabId>())
        {
            SingleBase<GamePoolManager>.Instance().UnSpawn(form);
        }
        else
        {

            Debug.Log("清理非池内容:" + form.gameObject.name);
        }
    }
}

public class ResPrefabId : MonoBehaviour
{
    public int resId;

    /// <summary>
    ///     此loadid为 资源加载管理器分配
    /// </summary>
    public int uuid;

    public GameObject obj;
}
