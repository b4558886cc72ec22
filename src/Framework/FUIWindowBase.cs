using FairyGUI;

/// <summary>
/// Base of every window. The managers create it through the class's static CreateWindow, then call
/// InitOnAwake once and ReStart on every show, with param holding what the show was given.
/// </summary>
public class FUIWindowBase
{
    public object param;
    internal FUIWindowId _windowId;
    private GComponent _view;

    public virtual void SetWindow(GComponent window)
    {
        _view = window;
    }

    public GComponent GetFuiWindow()
    {
        return _view;
    }

    public virtual void InitOnAwake()
    {
    }

    public virtual void ReStart()
    {
    }

    public virtual void DisposeWindow()
    {
        NotificationCenter.DefaultCenter().RemoveObserver(this);
        if (_view != null)
        {
            _view.Dispose();
            _view = null;
        }
    }

    /// <summary>
    /// The back key (Escape) while this is the topmost visible window.
    /// </summary>
    protected virtual void PressBLogic()
    {
    }

    internal void PressB()
    {
        PressBLogic();
    }
}
