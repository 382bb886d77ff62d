using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;

/// <summary>
/// Base of the scenes. A scene is a component on the ScenesManager object and also a mediator
/// registered under mMediatorName. Entering a scene loads its resource list, then the Unity level
/// named SceneName; the subclass reacts in OnLevelWasLoaded and sets isLoaded.
/// </summary>
public class SceneBase : MonoBehaviour, IMediator, INotifier
{
    public string SceneName { get; set; }
    public string MusicName { get; set; }
    public bool isLoaded { get; set; }
    protected string mMediatorName = "SceneBase";

    public string MediatorName { get { return mMediatorName; } }
    public object ViewComponent { get; set; }

    /// <summary>The facade singleton, as mediators reach it.</summary>
    public Facade Facade { get { return Facade.Instance; } }

    /// <summary>Subclasses set mMediatorName here before ScenesManager registers them.</summary>
    public virtual void SetMediatorName()
    {
    }

    public virtual IList<int> ListNotificationInterests()
    {
        return new List<int>();
    }

    public virtual void HandleNotification(INotification notification)
    {
    }

    public virtual void OnRegister()
    {
    }

    public virtual void OnRemove()
    {
    }

    public void SendNotification(int id)
    {
        Facade.SendNotification(id);
    }

    public void SendNotification(int id, object body)
    {
        Facade.SendNotification(id, body);
    }

    public void SendNotification(int id, object body, string type)
    {
        Facade.SendNotification(id, body, type);
    }

    public virtual void OnEnterBefore(object sceneInfo)
    {
    }

    /// <summary>The level is not loaded again until LoadInitResource has run.</summary>
    public virtual void OnEnter(object sceneInfo)
    {
        isLoaded = false;
    }

    public virtual void OnEnterAfter(object sceneInfo)
    {
    }

    public virtual void OnExitBefore()
    {
    }

    public virtual void OnExit()
    {
        isLoaded = false;
    }

    public virtual void OnExitAfter()
    {
    }

    /// <summary>Loads the listed resources, then the level SceneName; OnLoadingFinished follows the level.</summary>
    public void LoadInitResource(List<string> resList)
    {
        ResourceManager rm = Game.GetResourceManager();
        rm.LoadResListByKeys(resList, delegate(Dictionary<string, Object> objDic, object userData)
        {
            rm.LoadScene(SceneName, false, delegate(string key) { OnLoadingFinished(); });
        }, null);
    }

    protected virtual void OnLoadingFinished()
    {
    }

    public virtual void Update()
    {
    }

    public static T FindObjectOfType<T>() where T : Object
    {
        return (T)FindObjectOfType(typeof(T));
    }
}
