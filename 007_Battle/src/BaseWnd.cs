/*
 * Base class for UI windows that also act as mediators. It tracks each window's open state, gives
 * each window a UI layer from a counter shared by all windows, registers the window with the
 * facade while it is open, and asks the UI manager to load its prefab. OpenWnd marks the window as
 * opening and starts the load. The load callback OnResLoaded stores the root and switches the
 * window to open, which calls OnOpen and then replays queued notifications. Closing runs
 * OnBeforeClose, deletes the background and root, lowers the shared counter and switches to
 * closed, which unregisters the mediator.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;

public class BaseWnd : Mediator
{
    public enum eWndStatus : int
    {
        WS_CLOSE = 0,
        WS_OPENING = 1,
        WS_OPEN = 2
    }

    /// <summary>
    /// Registry of windows by name, read by GetWndByName and by the duplicate check in OpenWnd;
    /// GetWndByName returns null for a name that is not present.
    /// </summary>
    public static Dictionary<string, BaseWnd> DicWnd = new Dictionary<string, BaseWnd>();
    /// <summary>
    /// Shared by all windows: the highest layer handed out so far. OpenWnd raises it by one for
    /// each newly assigned layer. Opening and closing first lower it to the UI manager's highest
    /// layer below the top whenever that value is smaller.
    /// </summary>
    public static EUILayer sWndHighLayer = EUILayer.UILayer1;

    public GameObject WndRootGameobject = null;
    public GameObject BackgroundGameobject = null;

    public bool modal = false;
    public bool forceCenter = false;
    /// <summary>
    /// MaxLayer means no layer has been assigned yet. OpenWnd assigns a layer on the first open and
    /// keeps it, because closing never resets this field, so a reopened window gets the same layer.
    /// </summary>
    public EUILayer curLayer = EUILayer.MaxLayer;
    public bool showScaleIn = true;
    protected eWndStatus mWndStatus = eWndStatus.WS_CLOSE;
    private string strBackgroundPath = "";

    /// <summary>
    /// Cached active flag that lets SetActive skip calls that would not change the root's state; it
    /// is seeded from the root's activeSelf when the prefab loads.
    /// </summary>
    private bool WndActiveState = false;

    public static BaseWnd GetWndByName(string strName)
    {
        if (DicWnd.ContainsKey(strName))
        {
            return DicWnd[strName];
        }
        return null;
    }
    /// <summary>
    /// Defines the identity label that this mediator should be registered under.
    /// </summary>
    /// <param name="name">The name to associate with this Mediator instance.</param>		
    public void SetMediatorName(string name)
    {
        // Only matters if called before OpenWnd, since OpenWnd registers with the facade only when
        // the name is non-empty.
        this.m_mediatorName = name;
    }
    public BaseWnd()
        : base()
    {

    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public BaseWnd(string name)
        : base(name)
    {

    }
    public string mStrWndName = "";

    protected bool mNeedAudio = false;

    // Init Ui Window.
    public virtual void Init(string wndName)
    {
        mStrWndName = wndName;
        mNeedAudio = false;
    }

    // Open Ui Window.
    public virtual void OpenWnd(object transData)
    {
        // Refuses a second open while the window registered under this name is open or still
        // loading; a closed window can be opened again.
        if (DicWnd.ContainsKey(mStrWndName))
        {
            if (DicWnd[mStrWndName].IsOpen() || DicWnd[mStrWndName].IsOpening())
            {
                Debug.LogWarning("Can't Open window more than once! " + mStrWndName);
                return;
            }
        }
        if (curLayer == EUILayer.MaxLayer)
        {
            // Example: the counter is at 3 and the manager reports 1. The counter drops to 1, is
            // incremented to 2, and the window takes layer 2. If the manager reports 5, the
            // counter stays at 3 and the window takes layer 4.
            int tmpi = Game.GetUIManager().GetMaxUILayerExceptTop();
            if (tmpi < (int)sWndHighLayer)
                sWndHighLayer = (EUILayer)tmpi;
            sWndHighLayer++;
            curLayer = sWndHighLayer;
        }


        // The status is set before the asynchronous load starts, so repeated calls during the load
        // hit the guard above; notifications queued from an earlier opening are dropped.
        SetWndStatus(eWndStatus.WS_OPENING);
        notDealNotifications.Clear();


        // A failure to register is only logged; the window still loads and opens, but without
        // mediator registration.
        try
        {
            //如果是Mediator，则注册它
            if (!string.IsNullOrEmpty(MediatorName) && Facade != null)
            {
                Facade.RegisterMediator(this);
                Debug.Log("MediatorName = " + MediatorName);
            }
        }
        catch (System.Exception e)
        {
            Debug.Log(e.Message);
        }

        // The UI manager calls OnResLoaded with the loaded object and the same transData once
        // loading finishes.
        Game.GetUIManager().AddUI(OnResLoaded, mStrWndName, showScaleIn, modal, transData, curLayer);
    }

    // Close Ui Window.
    public virtual void CloseWnd()
    {
        CloseCallBack();
    }
    public virtual void CloseWndOnlyForDelay()
    {

    }
    public void CloseCallBack()
    {
        // Subclasses get OnBeforeClose while the root and background still exist.
        OnBeforeClose();

        if (BackgroundGameobject != null)
        {
            //close background
            Game.GetUIManager().DeleteUI(BackgroundGameobject);
            BackgroundGameobject = null;
            //set battle camera
            Game.GetScenesManager().ResetCullingMask();
        }

        // The status becomes closed only when a root exists, so closing before OnResLoaded has run
        // leaves the status at opening.
        if (WndRootGameobject != null)
        {
            //close normal ui
            Game.GetUIManager().DeleteUI(WndRootGameobject);
            WndRootGameobject = null;

            // Lowers the shared counter if the highest layer still in use below the top is now
            // beneath it, so the next new window stacks directly above what remains.
            int tmpi = Game.GetUIManager().GetMaxUILayerExceptTop();
            if (tmpi < (int)sWndHighLayer)
                sWndHighLayer = (EUILayer)tmpi;

            SetWndStatus(eWndStatus.WS_CLOSE);
        }
    }
    public virtual void SwitchWnd()
    {
        // Does nothing while the window is still opening.
        if (IsOpen())
        {
            CloseWnd();
        }
        else if (IsClose())
        {
            OpenWnd(null);
        }
    }

    // Set Window Open or Close.
    public virtual void SetWndStatus(eWndStatus e, object transData = null)
    {
        mWndStatus = e;

        // WS_OPEN runs OnOpen before OnAfterOpenWnd, so subclasses wire up their components before
        // queued notifications reach HandleNotification.
        switch (e)
        {
            case eWndStatus.WS_CLOSE:
                {
                    // Release Data For Close Window.
                    OnClose();
                }
                break;
            case eWndStatus.WS_OPENING:
                {
                    // Update Window Opening.
                    OnOpening();
                }
                break;
            case eWndStatus.WS_OPEN:
                {
                    // Update Window Open.
                    OnOpen(transData);
                    OnAfterOpenWnd();
                }
                break;
        }
    }

    // Get Window Status
    public virtual eWndStatus GetWndStatus()
    {
        return mWndStatus;
    }
    public virtual EUILayer GetWndLayer()
    {
        return curLayer;
    }

    public virtual bool IsOpening()
    {
        return (mWndStatus == eWndStatus.WS_OPENING);
    }

    public virtual bool IsOpen()
    {
        return (mWndStatus == eWndStatus.WS_OPEN);
    }

    public virtual bool IsClose()
    {
        return (mWndStatus == eWndStatus.WS_CLOSE);
    }

    public virtual void Update()
    {
    }

    public virtual void FixedUpdate()
    {

    }

    public virtual void SetDontDestroyOnLoad()
    {
        Object.DontDestroyOnLoad(WndRootGameobject);
    }

    public virtual void SetActive(bool bActive)
    {
        if (WndRootGameobject != null && WndActiveState != bActive)
        {
            WndActiveState = bActive;
            WndRootGameobject.SetActive(bActive);
            if (bActive)
            {
                OnEnable();
            }
        }
    }
    public virtual void OnEnable()
    {
    }
    public virtual bool IsActive()
    {
        // Reads the root directly, so it needs the prefab to have loaded first.
        return WndRootGameobject.activeSelf;
    }

    protected virtual void OnOpening()
    {

    }
    protected virtual void OnOpen(object transData)
    {
    }

    public virtual void OnRefresh()
    {

    }
    /// <summary>
    /// 解注册面板中心对象
    /// 这样下次重新弹出面板就不会得到之前关闭时的对象了
    /// </summary>
    protected virtual void OnClose()
    {
        // Unregistering on close means the next OpenWnd registers this instance again rather than
        // finding the earlier registration; errors are only logged.
        try
        {
            if (Facade.HasMediator(MediatorName))
            {
                Facade.RemoveMediator(MediatorName);
            }
        }
        catch (System.Exception e)
        {
            Debug.Log(e.Message);
        }
    }
    /// <summary>
    /// 在关闭之前处理未完结数据
    /// </summary>
    protected virtual void OnBeforeClose()
    {

    }

    private void OnBackgroundLoaded(GameObject go)
    {
        BackgroundGameobject = go;
        // Switches the first child sprite's atlas texture to point filtering, then applies the
        // scenes manager's culling mask, which CloseCallBack resets when it deletes the
        // background.
        BackgroundGameobject.GetComponentInChildren<UISprite>().atlas.spriteMaterial.mainTexture.filterMode = FilterMode.Point;

        //set battle camera 
        Game.GetScenesManager().SetCullingMask();
    }

    private void OnResLoaded(GameObject go, object transData)
    {
        WndRootGameobject = go;
        WndActiveState = WndRootGameobject.activeSelf;
        WndRootGameobject.name += "_SanguoWnd";
        SetWndStatus(eWndStatus.WS_OPEN, transData);
    }

    public bool IsTopWnd()
    {
        // This window counts as top if it sits on the highest layer,
        // since the counter holds the last one assigned.
        return (int)curLayer >= (int)sWndHighLayer;
    }

    /// <summary>
    /// Notifications held here are handled in list order once the window is open and then cleared;
    /// OpenWnd also clears the list at the start of each open.
    /// </summary>
    public List<INotification> notDealNotifications = new List<INotification>();

    public void OnAfterOpenWnd()
    {
        if (IsOpen())
        {
            foreach (var notify in notDealNotifications)
            {
                HandleNotification(notify);
            }
            notDealNotifications.Clear();
        }
    }

}
