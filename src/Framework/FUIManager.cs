/*
 * Shows, hides and disposes the full-screen interfaces, each a fixed list of window ids in
 * Interfaces, and builds each window from its config row by reflection. ShowIF creates missing
 * windows through NewWindow and restarts every window of the interface. HideIF only turns their
 * views invisible, and DisposeIF drops and disposes them so that the next show rebuilds them.
 * FUIPopupManager shares NewWindow and BringToTop, and PressBack routes the back key over the
 * windows of both managers.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using FairyGUI;
using UnityEngine;

/// <summary>
/// Interfaces (screens made of windows) and the window table. A window's class is found from its
/// UIWindowPO row name: FUIWindow_&lt;name&gt;VO with a static CreateWindow.
/// </summary>
public class FUIManager : SingleBase<FUIManager>
{
    public Action<FUIInterfaceId> OpenInterfaceDel;
    /// <summary>
    /// Fired by both HideIF and DisposeIF, so listeners cannot tell a hide from a dispose.
    /// </summary>
    public Action<FUIInterfaceId> CloseInterfaceDel;

    /// <summary>
    /// Each FUIInterfaceId needs an entry here, since the three methods index this table directly
    /// and would throw on a missing key. BottomUI is in three interfaces, so hiding or disposing
    /// any one of them does the same to BottomUI.
    /// </summary>
    private static readonly Dictionary<FUIInterfaceId, FUIWindowId[]> Interfaces = new Dictionary<FUIInterfaceId, FUIWindowId[]>
    {
        { FUIInterfaceId.Main, new[] { FUIWindowId.HomeUI, FUIWindowId.BottomUI } },
        { FUIInterfaceId.Chat, new[] { FUIWindowId.ChatMain, FUIWindowId.BottomUI } },
        { FUIInterfaceId.CityChange, new[] { FUIWindowId.Tanc_Dingwei, FUIWindowId.BottomUI } },
        { FUIInterfaceId.Battle, new[] { FUIWindowId.Battle } },
        { FUIInterfaceId.Cover, new[] { FUIWindowId.Cover } },
        { FUIInterfaceId.Wait, new[] { FUIWindowId.WaitUI } },
        { FUIInterfaceId.WaitControl, new[] { FUIWindowId.WaitControlUI } },
        { FUIInterfaceId.AutoVideoUI, new[] { FUIWindowId.AutoVideoUI } },
    };

    /// <summary>
    /// Holds interface windows only, one per id. A window stays here while hidden and is removed
    /// only by DisposeIF.
    /// </summary>
    private readonly Dictionary<FUIWindowId, FUIWindowBase> _windows = new Dictionary<FUIWindowId, FUIWindowBase>();

    /// <summary>
    /// Shows the interface's windows, each getting param; a window is made on its first show, and a
    /// hidden one comes back on top.
    /// </summary>
    public static void ShowIF(FUIInterfaceId id, object param = null)
    {
        FUIManager manager = Instance();
        foreach (FUIWindowId windowId in Interfaces[id])
        {
            FUIWindowBase window;
            if (manager._windows.TryGetValue(windowId, out window))
            {
                window.param = param;
                // A window still showing keeps its place, so popups opened over it stay above it.
                if (window.GetFuiWindow() != null && !window.GetFuiWindow().visible)
                {
                    BringToTop(window);
                }
            }
            else
            {
                window = NewWindow(windowId);
                if (window == null)
                {
                    // A window whose row or class is missing is skipped; the rest of the interface
                    // still shows and OpenInterfaceDel still fires.
                    continue;
                }
                manager._windows.Add(windowId, window);
                window.param = param;
                // Runs once per created window, after param is set; later shows only set param and
                // call ReStart.
                window.InitOnAwake();
            }
            window.ReStart();
        }
        if (manager.OpenInterfaceDel != null)
        {
            manager.OpenInterfaceDel(id);
        }
    }

    public static void HideIF(FUIInterfaceId id)
    {
        FUIManager manager = Instance();
        foreach (FUIWindowId windowId in Interfaces[id])
        {
            FUIWindowBase window;
            if (manager._windows.TryGetValue(windowId, out window) && window.GetFuiWindow() != null)
            {
                window.GetFuiWindow().visible = false;
            }
        }
        if (manager.CloseInterfaceDel != null)
        {
            manager.CloseInterfaceDel(id);
        }
    }

    public static void DisposeIF(FUIInterfaceId id)
    {
        FUIManager manager = Instance();
        foreach (FUIWindowId windowId in Interfaces[id])
        {
            FUIWindowBase window;
            if (manager._windows.TryGetValue(windowId, out window))
            {
                // Removed before disposing, so the next ShowIF creates a fresh window and runs
                // InitOnAwake again.
                manager._windows.Remove(windowId);
                window.DisposeWindow();
            }
        }
        if (manager.CloseInterfaceDel != null)
        {
            manager.CloseInterfaceDel(id);
        }
    }

    public UIWindowPO GetWindowByName(string name)
    {
        // Linear scan that returns the first row with that name in dictionary order, or null.
        foreach (UIWindowPO po in PropertyManager.GetDic<UIWindowPO>().Values)
        {
            if (po.name == name)
            {
                return po;
            }
        }
        return null;
    }

    /// <summary>
    /// The live window of that id, in an interface or open as a popup; null when there is none.
    /// </summary>
    public T GetWindowById<T>(FUIWindowId id) where T : FUIWindowBase
    {
        FUIWindowBase window;
        if (_windows.TryGetValue(id, out window))
        {
            return window as T;
        }
        // Only popups opened through Show are found here; windows from CustomCreateWindow are not
        // kept by id.
        return SingleBase<FUIPopupManager>.Instance().GetPopup(id) as T;
    }

    internal static FUIWindowBase NewWindow(FUIWindowId id)
    {
        UIWindowPO po = PropertyManager.GetValue<UIWindowPO>((int)id);
        if (po == null)
        {
            Debug.LogError("UIWindowPO 没有窗口:" + id);
            return null;
        }
        // A row named X gives the class FUIWindow_XVO. It is looked up by full name in
        // FUIWindowBase's assembly, so the class must sit in that assembly and in no namespace.
        Type type = typeof(FUIWindowBase).Assembly.GetType("FUIWindow_" + po.name + "VO");
        MethodInfo create = type == null ? null : type.GetMethod("CreateWindow", BindingFlags.Public | BindingFlags.Static);
        if (create == null)
        {
            Debug.LogError("窗口类不存在:FUIWindow_" + po.name + "VO");
            return null;
        }
        // CreateWindow takes no arguments; a result that does not derive from FUIWindowBase makes
        // the cast throw.
        FUIWindowBase window = (FUIWindowBase)create.Invoke(null, null);
        // Popup Close finds its table entry by this id, and PressBack checks it.
        window._windowId = id;
        return window;
    }

    internal static void BringToTop(FUIWindowBase window)
    {
        GComponent view = window.GetFuiWindow();
        if (view == null)
        {
            return;
        }
        view.visible = true;
        // The last child of GRoot draws on top. A view under another parent, or under none, is
        // appended instead, which also puts it last.
        if (view.parent == GRoot.inst)
        {
            GRoot.inst.SetChildIndex(view, GRoot.inst.numChildren - 1);
        }
        else
        {
            GRoot.inst.AddChild(view);
        }
    }

    /// <summary>
    /// The back key goes to the topmost visible window (the test ad overlay is not one the player works).
    /// </summary>
    internal static void PressBack()
    {
        // Maps views to windows: interfaces first, then popups and custom windows.
        Dictionary<GObject, FUIWindowBase> byView = new Dictionary<GObject, FUIWindowBase>();
        foreach (FUIWindowBase window in Instance()._windows.Values)
        {
            if (window.GetFuiWindow() != null)
            {
                byView[window.GetFuiWindow()] = window;
            }
        }
        foreach (FUIWindowBase window in SingleBase<FUIPopupManager>.Instance().OpenWindows())
        {
            if (window.GetFuiWindow() != null)
            {
                byView[window.GetFuiWindow()] = window;
            }
        }
        // Only GRoot's direct children are checked, from the top down. Hidden views, children that
        // are not a known window and the test ad overlay are passed over, and nothing happens when
        // no child is left.
        for (int i = GRoot.inst.numChildren - 1; i >= 0; i--)
        {
            GObject child = GRoot.inst.GetChildAt(i);
            FUIWindowBase window;
            if (child.visible && byView.TryGetValue(child, out window) && window._windowId != FUIWindowId.TestAdUI)
            {
                window.PressB();
                return;
            }
        }
    }
}
