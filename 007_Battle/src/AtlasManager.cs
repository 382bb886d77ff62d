using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;

/// <summary>
/// Keeps the UI atlases. LoadAllAtlas loads every resource whose path names an atlas folder once,
/// then sends NotificationID.Notif_AfterLoadAllAtlas (GameStartLoad goes on with AfterLoad).
/// GetAtlasByKey returns the loaded atlas object for a resource path, or null.
/// </summary>
public class AtlasManager
{
    private static AtlasManager instance;
    private Dictionary<string, Object> mAtlasByPath = new Dictionary<string, Object>();
    private int mPending = 0;

    public static AtlasManager GetInstance()
    {
        if (instance == null)
            instance = new AtlasManager();
        return instance;
    }

    public Object GetAtlasByKey(string path)
    {
        Object obj;
        mAtlasByPath.TryGetValue(path, out obj);
        return obj;
    }

    public void LoadAllAtlas()
    {
        ResourceManager rm = Game.GetResourceManager();
        List<string> keys = new List<string>();
        HashSet<string> paths = new HashSet<string>();
        foreach (ResourceManager.ResInfo info in rm.resInfoDic.Values)
        {
            if (!string.IsNullOrEmpty(info.path) && info.path.ToLower().Contains("atlas") && paths.Add(info.path))
                keys.Add(info.key);
        }

        mPending = keys.Count;
        if (mPending == 0)
        {
            Facade.Instance.SendNotification(NotificationID.Notif_AfterLoadAllAtlas);
            return;
        }
        foreach (string key in keys)
        {
            string path = rm.resInfoDic[key].path;
            rm.LoadResByKey(key, delegate(string k, Object obj, object userData)
            {
                mAtlasByPath[path] = obj;
                mPending--;
                if (mPending == 0)
                    Facade.Instance.SendNotification(NotificationID.Notif_AfterLoadAllAtlas);
            });
        }
    }
}
