using System;
using System.Collections.Generic;

/// <summary>
/// Popup windows over the interfaces. Show keeps one window per id: shown again, it is reused with the
/// new param and brought to the top. CustomCreateWindow makes a new window on every call.
/// </summary>
public class FUIPopupManager : SingleBase<FUIPopupManager>
{
    public Action<FUIWindowBase> openPopupHandle;
    public Action<FUIWindowBase> closePopupHandle;

    private readonly Dictionary<FUIWindowId, FUIWindowBase> _popups = new Dictionary<FUIWindowId, FUIWindowBase>();
    private readonly List<FUIWindowBase> _customs = new List<FUIWindowBase>();

    public static void Show(FUIWindowId id, object param = null)
    {
        FUIPopupManager manager = Instance();
        FUIWindowBase window;
        if (manager._popups.TryGetValue(id, out window))
        {
            window.param = param;
            FUIManager.BringToTop(window);
        }
        else
        {
            window = FUIManager.NewWindow(id);
            if (window == null)
            {
                return;
            }
            manager._popups.Add(id, window);
            window.param = param;
            window.InitOnAwake();
        }
        window.ReStart();
        if (manager.openPopupHandle != null)
        {
            manager.openPopupHandle(window);
        }
    }

    public FUIWindowBase CustomCreateWindow(FUIWindowId id, object param)
    {
        FUIWindowBase window = FUIManager.NewWindow(id);
        if (window == null)
        {
            return null;
        }
        _customs.Add(window);
        window.param = param;
        window.InitOnAwake();
        window.ReStart();
        if (openPopupHandle != null)
        {
            openPopupHandle(window);
        }
        return window;
    }

    /// <summary>
    /// A closed popup is disposed, whatever the second argument, so the next Show of its id builds it
    /// afresh and InitOnAwake reads the new param.
    /// </summary>
    public static void Close(FUIWindowBase window, bool dispose = true)
    {
        if (window == null)
        {
            return;
        }
        FUIPopupManager manager = Instance();
        FUIWindowBase open;
        if (manager._popups.TryGetValue(window._windowId, out open) && open == window)
        {
            manager._popups.Remove(window._windowId);
        }
        manager._customs.Remove(window);
        window.DisposeWindow();
        if (manager.closePopupHandle != null)
        {
            manager.closePopupHandle(window);
        }
    }

    public static void Close(FUIWindowId id)
    {
        FUIWindowBase window;
        if (Instance()._popups.TryGetValue(id, out window))
        {
            Close(window);
        }
    }

    internal FUIWindowBase GetPopup(FUIWindowId id)
    {
        FUIWindowBase window;
        _popups.TryGetValue(id, out window);
        return window;
    }

    internal List<FUIWindowBase> OpenWindows()
    {
        List<FUIWindowBase> list = new List<FUIWindowBase>(_popups.Values);
        list.AddRange(_customs);
        return list;
    }
}
