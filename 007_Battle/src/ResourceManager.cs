/*
 * Turns resource keys into loaded assets, and keeps a local table of downloadable asset bundles in
 * step with a server list. At startup, PreLoad runs LoadClientConfig, which reads the platform
 * config and takes the server address from it. It then builds the packaged table and the
 * downloaded table, merges them into resInfoDic, and compares that table against the server's
 * ResInfo.xml. StartUpdate then downloads the queued bundles one after another and rewrites the
 * local ResInfo.xml after each one. Load requests are queued in mResLoadDic: a coroutine fills in
 * the result and sets isLoadEnd, and Update later calls the stored callback. Progress and
 * completion are reported through Facade notifications.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security;
using Address;
using Battle;
using SanGuo.DB;
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using Object = UnityEngine.Object;

/// <summary>
/// Must sit on an active GameObject, because every load runs through StartCoroutine and callbacks
/// are only delivered from Update.
/// </summary>
public class ResourceManager : MonoBehaviour
{
    public const int UpdateLimitSize = 1024;        // 大于多少显示提示

    /// <summary>
    /// Set true only when the server list arrives without a WWW error, even if its XML then fails
    /// to parse. Reset to false by CheckUpdate.
    /// </summary>
    public bool checkUpdateEnd = false;
    /// <summary>
    /// Set after every finished server check, whether it succeeded or failed, and never reset by
    /// CheckUpdate.
    /// </summary>
    public bool hasCheckUpdate = false;

    /// <summary>
    /// userData in all of these delegates is the object the caller passed to the matching load
    /// method, handed back unchanged.
    /// </summary>
    public delegate void ResLoadFinishDelegate(string key, Object obj, object userData);
    public delegate void ResListLoadFinishDelegate(Dictionary<string, Object> objDic, object userData);
    public delegate void BundleLoadFinshedDelegate(string key, AssetBundle bundle, object userData);
    public delegate void BundleListLoadFinshedDelegate(Dictionary<string, AssetBundle> bundleDics, object userData);
    public delegate void ResHeroMountFinishDelegate(List<string> keys, GameObject obj, object userData);
    public delegate void SceneLoadFinishDelegate(string key);
    static ResLoadFinishDelegate kr;

    #region 资源加载相关结构体
    /// <summary>
    /// One row of a resource table. When client is true, the asset is loaded with Resources.Load
    /// and path keeps its file extension. When false, path points to a bundle at
    /// persistentDataPath/path plus ".dj". strVersion is a dotted number compared by IsNewVersion,
    /// and size is only filled from the server list.
    /// </summary>
    public class ResInfo
    {
        public string key;         //key
        public string path;         // 资源路径
        public bool client;         // 是否在客户端
        public string strVersion;
        public int size;            // KB
    }

    /// <summary>
    /// A pending request. callBack is stored as object and cast back in Update according to type.
    /// resObj holds an Object for resLoad and resTexture2D, and a Dictionary&lt;string, Object&gt;
    /// for resListLoad and resHeroMountLoad; it is left unused for sceneLoad.
    /// </summary>
    public class OneResLoadInfo
    {
        public enum eType
        {
            resLoad,
            resListLoad, 
            sceneLoad,
            resHeroMountLoad,
            resTexture2D,
        };
        public eType type;


        /// <summary>
        /// Written by the loading coroutine once resObj is final. Update only fires the callback
        /// when this is true, so a request that never sets it stays queued and its callback never
        /// runs.
        /// </summary>
        public bool isLoadEnd = false;

        public object callBack;                               // delegate
        public string key;                                    // key
        public object resObj;
        public object userData;                               // 外界传入参数
        public OneResLoadInfo()
        {
            type = eType.resLoad;
            isLoadEnd = false;
            callBack = null;
            key = string.Empty;
            resObj = null;
            userData = null;
        }
    }
    #endregion

    /// <summary>
    /// The merged table that every lookup uses. MergeResInfo replaces it with a new dictionary
    /// object, so a reference taken before the merge keeps pointing at the old table.
    /// </summary>
    public Dictionary<string, ResInfo> resInfoDic = new Dictionary<string, ResInfo>();

    /// <summary>
    /// Built from the Resources/ResInfo text asset; every entry is client and carries the app
    /// version.
    /// </summary>
    public Dictionary<string, ResInfo> packageResInfoDic = new Dictionary<string, ResInfo>();
    /// <summary>
    /// Built from persistentDataPath/ResInfo.xml, keeping only rows whose bundle file exists. Each
    /// successful download adds or replaces an entry here, and the whole table is saved back to
    /// that file.
    /// </summary>
    public Dictionary<string, ResInfo> dataResInfoDic = new Dictionary<string, ResInfo>();

    /// <summary>
    /// Server rows that are missing locally or newer than the merged entry. Because keys already
    /// present are skipped, a repeated CheckUpdate adds nothing twice. totalSize adds up their
    /// sizes in KB.
    /// </summary>
    public Dictionary<string, ResInfo> updateDataInfoDic = new Dictionary<string,ResInfo>();
    /// <summary>
    /// updateCount grows by one per saved download, and totalCount is fixed by StartUpdate.
    /// Together they drive the overall progress value in _updateRes.
    /// </summary>
    public int updateCount;
    public int totalCount;
    public int totalSize;

    /// <summary>
    /// Appended to every bundle path, both on disk and in the server URL.
    /// </summary>
    string djResPostfix = ".dj";

    /// <summary>
    /// Overwritten with ClientConfig.instance.resAddress in LoadClientConfig, before CheckUpdate
    /// first uses it.
    /// </summary>
    string mServerUrl = "http://192.168.2.15/SanGuo/";
    string mAllFontsKey = "UI/AllFontsData";

    AssetBundle mXmlAssetBundle;
    /// <summary>
    /// Set by _loadFontsAssetBundle. The bundle is kept open rather than unloaded.
    /// </summary>
    AssetBundle mFontAssetBundle;

    /// <summary>
    /// Pending requests keyed by ++mResLoadIndex, so the first id is 1 and ids are never reused
    /// while the counter grows.
    /// </summary>
    Dictionary<int, OneResLoadInfo> mResLoadDic = new Dictionary<int, OneResLoadInfo>();
    int mResLoadIndex = 0;

    /// <summary>
    /// Looks the key up in resInfoDic and asks AtlasManager for the atlas object at the stored
    /// path. Returns null for an unknown key, or logs the path and returns null when AtlasManager
    /// finds nothing.
    /// </summary>
    public UIAtlas GetIconAtlasByKey(string key)
    {
        if (resInfoDic.ContainsKey(key))
        {
            UnityEngine.Object obj = AtlasManager.GetInstance().GetAtlasByKey(resInfoDic[key].path);
            if (obj != null)
            {
                return (obj as GameObject).GetComponent<UIAtlas>();
            }
            else
            {
                Debug.LogError(resInfoDic[key].path);
                return null;
            }
        }
        else
        {
            return null;
        }

    }

    public GameObject GetIconByKey(GameObject go, int tid, IconType type, int depth,IconSize size = IconSize.Thick)
    {
        return IconManager.GetInstance().GetIconByKey(go, tid, type, depth, size);
    }

    /// <summary>
    /// The callback gets only the key. It runs from Update once _loadScene has marked the request
    /// finished, never during this call.
    /// </summary>
    public void LoadScene(string key, bool isAdd, SceneLoadFinishDelegate callback)
    {
        Debug.Log("LoadScene ...............");
        OneResLoadInfo loadInfo = new OneResLoadInfo();
        loadInfo.type = OneResLoadInfo.eType.sceneLoad;
        loadInfo.key = key;
        loadInfo.callBack = callback;
        mResLoadDic.Add(++mResLoadIndex, loadInfo);

        StartCoroutine(_loadScene(key, isAdd, loadInfo));
    }
    
    /// <summary>
    /// A key that is unknown, or marked client, is loaded by name from the scenes built into the
    /// player. A downloaded key first has its bundle loaded from persistent data, which makes the
    /// scene loadable by name. After the scene load completes, that bundle is unloaded with false
    /// so the loaded scene's objects stay. Each while loop runs at most once and acts as an if.
    /// </summary>
    IEnumerator _loadScene(string key, bool isAdd, OneResLoadInfo loadInfo)
    {
        if (resInfoDic.ContainsKey(key))
        {
            ResInfo resInfo = resInfoDic[key];
            if (resInfo.client)
            {
                AsyncOperation ao = null;
                if (isAdd)
                {
                    ao = Application.LoadLevelAdditiveAsync(key);
                }
                else
                {
                    ao = Application.LoadLevelAsync(key);
                }

                // Yielding the AsyncOperation suspends the coroutine until the level load
                // completes, so isDone is true on the next line.
                yield return ao;
                while (ao.isDone)
                {
                    loadInfo.isLoadEnd = true;
                    break;
                }
            }
            else
            {
                string loadPath = "file:///" + Application.persistentDataPath + "/" + resInfo.path + djResPostfix;
                WWW www = new WWW(loadPath);
                yield return www;

                AssetBundle ab = www.assetBundle;
                AsyncOperation ao = null;
                if (isAdd)
                {
                    ao = Application.LoadLevelAdditiveAsync(key);
                }
                else
                {
                    ao = Application.LoadLevelAsync(key);
                }

                yield return ao;

                while (ao.isDone)
                {
                    loadInfo.isLoadEnd = true;
                    ab.Unload(false);
                    break;
                }
            }
        }
        else
        {
            AsyncOperation ao = null;
            if (isAdd)
            {
                ao = Application.LoadLevelAdditiveAsync(key);
            }
            else
            {
                ao = Application.LoadLevelAsync(key);
            }

            yield return ao;
            while (ao.isDone)
            {
                loadInfo.isLoadEnd = true;
                break;
            }
        }
    }
    /// <summary>
    /// 加载字库
    /// </summary>
    IEnumerator _loadFontsAssetBundle(bool sendMsg = false)
    {
        // Does nothing unless the fonts key is in the merged table. Unlike other client entries,
        // packaged fonts are read as a bundle from streamingAssetsPath rather than through
        // Resources.Load. The FontsLoaded notification is sent only when sendMsg is true.
        if (resInfoDic.ContainsKey(mAllFontsKey))
        {
            ResInfo resInfo = resInfoDic[mAllFontsKey];
            if (resInfo.client)
            {
                string loadPath = "file:///" + Application.streamingAssetsPath + "/" + resInfo.path + djResPostfix;
                WWW www = new WWW(loadPath);
                yield return www;

                mFontAssetBundle = www.assetBundle;

                if (sendMsg)
                {
                    Facade.Instance.SendNotification(MiscProxy.FontsLoaded);
                }
            }
            else
            {
                string loadPath = "file:///" + Application.persistentDataPath + "/" + resInfo.path + djResPostfix;
                WWW www = new WWW(loadPath);
                yield return www;

                mFontAssetBundle = www.assetBundle;
                if (sendMsg)
                {
                    Facade.Instance.SendNotification(MiscProxy.FontsLoaded);
                }
            }

        }
    }
    /// <summary>
    /// Returns the stored path, which still includes the extension for client entries, or an empty
    /// string for an unknown key.
    /// </summary>
    public string GetPathByKey(string key)
    {
        if (resInfoDic.ContainsKey(key))
        {
            return resInfoDic[key].path;
        }

        return string.Empty;
    }
    /// <summary>
    /// Cuts the path down to the name between the last "/" and the last ".". For example,
    /// "UI/Icons/sword.png" gives index 8 and endIndex 14, and Substring(9, 5) returns "sword". If
    /// there is no "/" after the first character, or no "." after the last "/", the whole path is
    /// returned unchanged.
    /// </summary>
    public string GetFileNameByKey(string key)
    {
        #region 校验
        if (string.IsNullOrEmpty(key))
        {
            return string.Empty;
        }
        #endregion

        if (resInfoDic.ContainsKey(key))
        {
            string fullpath = resInfoDic[key].path;
            int index = fullpath.LastIndexOf("/");
            int endIndex = fullpath.LastIndexOf('.');
            if (endIndex > 0 && index > 0 && endIndex > index)
            {
                index++;
                fullpath = fullpath.Substring(index, endIndex - index);
            }
            return fullpath;
        }

        return string.Empty;
    }
    /// <summary>
    /// 加载资源
    /// </summary>
    /// <param name="key">资源对应key</param>
    /// <param name="callback">回调函数</param>
    /// <param name="userData">外部传入数据，加载结束后按原样回传</param>
    public void LoadResByKey(string key, ResLoadFinishDelegate callback, object userData = null)
    {
        // An empty or unknown key only logs an error, so the caller's callback is never called in
        // either case.
        if (string.IsNullOrEmpty(key))
        {
            Debug.LogError("LoadResByKey  Not Find Resource  key is null or empty");
            return;
        }

        if (resInfoDic.ContainsKey(key))
        {
            OneResLoadInfo loadInfo = new OneResLoadInfo();
            loadInfo.key = key;
            loadInfo.type = OneResLoadInfo.eType.resLoad;
            loadInfo.callBack = callback;
            loadInfo.userData = userData;
            // Registering before StartCoroutine matters because the client branch of
            // _loadResByPath finishes inside the StartCoroutine call. Even then, the callback
            // still waits for the next Update.
            mResLoadDic.Add(++mResLoadIndex, loadInfo);

            StartCoroutine(_loadResByPath(resInfoDic[key], loadInfo));

        }
        else
        {
            Debug.LogError("LoadResByKey  Not Find Resource  key = " + key);
        }
    }

    /// <summary>
    /// 同时加载多个资源
    /// </summary>
    public void LoadResListByKeys(List<string> keys, ResListLoadFinishDelegate callback, object userData)
    {
        // The request has no key. The callback gets a dictionary keyed by resource key: keys
        // missing from resInfoDic are left out, and assets that fail to load appear with a null
        // value.
        OneResLoadInfo loadInfo = new OneResLoadInfo();
        loadInfo.type = OneResLoadInfo.eType.resListLoad;
        loadInfo.callBack = callback;
        loadInfo.userData = userData;
        mResLoadDic.Add(++mResLoadIndex, loadInfo);

        StartCoroutine(_loadResListByKeys(keys, loadInfo));
    }
    /// <summary>
    /// 马上英雄需要多个父物体
    /// </summary>

    public void LoadResHeroMountByKey(List<string> keys, ResHeroMountFinishDelegate callback, object userData = null)
    {
        // Uses the same list loader. Update then passes the dictionary and userData to
        // heroMountObj, which treats the key equal to userData.ToString() as the hero and every
        // other key as a mount.
        OneResLoadInfo loadInfo = new OneResLoadInfo();
        loadInfo.type = OneResLoadInfo.eType.resHeroMountLoad;
        loadInfo.callBack = callback;
        loadInfo.userData = userData;
        mResLoadDic.Add(++mResLoadIndex, loadInfo);

        StartCoroutine(_loadResListByKeys(keys, loadInfo));
    }

    IEnumerator _loadResListByKeys(List<string> keys, OneResLoadInfo oneResLoadInfo)
    {
        Dictionary<string, Object> objs = new Dictionary<string, Object>();
        foreach (string key in keys)
        {
            if (resInfoDic.ContainsKey(key))
            {
                ResInfo info = resInfoDic[key];
                if (info.client)
                {
                    if (!objs.ContainsKey(key))
                    {
                        string path = info.path;
                        // Resources.Load takes a path without its extension, so
                        // "Prefabs/Hero/1001.prefab" becomes "Prefabs/Hero/1001". The stored path
                        // must contain a ".", because LastIndexOf returning -1 makes Substring
                        // throw.
                        string loadPath = path.Substring(0, path.LastIndexOf("."));
                        Object obj = Resources.Load(loadPath);
                        if (obj == null)
                        {
                            Debug.LogWarning(string.Format("Load Obj null   key = {0}", key));
                        }
                        objs.Add(key, obj);
                    }
                }
                else
                {
                    if (!objs.ContainsKey(key))
                    {
                        string loadPath = "file:///" + Application.persistentDataPath + "/" + info.path + djResPostfix;
                        WWW www = new WWW(loadPath);
                        yield return www;
                        // A WWW error records a null value for the key instead of throwing, so the
                        // list still completes.
                        AssetBundle ab = www.error == null ? www.assetBundle : null;
                        objs.Add(key, ab != null ? ab.mainAsset : null);
                        if (ab != null)
                        {
                            // mainAsset has already been taken, and Unload(false) frees the bundle
                            // without destroying that object.
                            ab.Unload(false);
                        }
                    }
                }
            }
        }

        oneResLoadInfo.resObj = objs;
        oneResLoadInfo.isLoadEnd = true;
    }
	/// <summary>
	/// The client branch never yields, so it finishes during StartCoroutine. Both branches set
	/// isLoadEnd even when the asset is null, so the callback always fires, possibly with null.
	/// </summary>
	IEnumerator _loadResByPath(ResInfo info, OneResLoadInfo oneResLoadInfo)
    {
        if (info.client)
        {
            string path = info.path;
            string loadPath = path.Substring(0, path.LastIndexOf("."));
            Object obj = Resources.Load(loadPath);

            if (obj == null)
            {
                Debug.LogWarning(string.Format("Load Obj null   key = {0}", info.key));
            }
            oneResLoadInfo.resObj = obj;
            oneResLoadInfo.isLoadEnd = true;
        }
        else
        {
            string loadPath = "file:///" + Application.persistentDataPath + "/" + info.path + djResPostfix;

            Debug.Log("start _loadResByPath" + loadPath);

            WWW www = new WWW(loadPath);
            yield return www;
            AssetBundle ab = www.error == null ? www.assetBundle : null;
            if (ab != null && ab.mainAsset != null)
            {
                Debug.Log("end _loadResByPath" + loadPath);
            }
            oneResLoadInfo.resObj = ab != null ? ab.mainAsset : null;
            oneResLoadInfo.isLoadEnd = true;
            if (ab != null)
            {
                ab.Unload(false);
            }
            www = null;
        }
    }

    

    /// <summary>
    /// Rows without a Key, or repeating an earlier Key, are skipped, so the first row wins. A path
    /// of "null" in any letter case becomes empty. Setting strVersion to the app version means a
    /// downloaded entry replaces a packaged one only if it is strictly newer than the app.
    /// </summary>
    void LoadPackageResInfo()
    {
        packageResInfoDic.Clear();
        TextAsset resInfoText = null;

        try
        {
            // A missing asset gives null through the as cast, and the table simply stays empty;
            // the catch only covers exceptions thrown by Load itself.
            resInfoText = Resources.Load("ResInfo") as TextAsset;
        }
        catch (Exception ex)
        {
            Debug.Log("LoadDataResInfo xml load failed!" + ex.ToString());
        }


        if (resInfoText != null)
        {
            SecurityElement rootSecurityElement = CXmlRead.GetRootElementFromText(resInfoText.text);
            foreach (SecurityElement se in rootSecurityElement.Children)
            {
                if (se.Tag == "row")
                {
                    string key = CommonFunc.XmlGetValue<string>(se, "Key", string.Empty);
                    if (!key.Equals(string.Empty) && !packageResInfoDic.ContainsKey(key))
                    {
                        ResInfo resInfo = new ResInfo();
                        resInfo.key = key;
                        resInfo.path = CommonFunc.XmlGetValue<string>(se, "Path", string.Empty);
                        if (String.Compare(resInfo.path.ToLower(), "null") == 0)
                        {
                            resInfo.path = string.Empty;
                        }
                        resInfo.strVersion = Game.Instance().appVersion;
                        resInfo.client = true;
                        packageResInfoDic.Add(key, resInfo);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads back the file written by _saveResInfo. Rows with a "null" path, or whose .dj file no
    /// longer exists on disk, are dropped, so a deleted download falls back to the packaged entry.
    /// The table is not cleared first, so keys already present keep their current entry.
    /// </summary>
    void LoadDataResInfo()
    {
        string resInfoStr = string.Empty;
        string path = Application.persistentDataPath + "/ResInfo.xml";

        if (File.Exists(path))
        {
            resInfoStr = File.ReadAllText(path);
        }

        if (!string.IsNullOrEmpty(resInfoStr))
        {
            SecurityElement rootSecurityElement = CXmlRead.GetRootElementFromText(resInfoStr);
            foreach (SecurityElement se in rootSecurityElement.Children)
            {
                if (se.Tag == "row")
                {
                    string key = CommonFunc.XmlGetValue<string>(se, "Key", string.Empty);
                    if (!key.Equals(string.Empty) && !dataResInfoDic.ContainsKey(key))
                    {
                        ResInfo resInfo = new ResInfo();
                        resInfo.key = key;
                        resInfo.path = CommonFunc.XmlGetValue<string>(se, "Path", string.Empty);
                        if (String.Compare(resInfo.path.ToLower(), "null") == 0)
                        {
                            resInfo.path = string.Empty;
                            resInfo = null;
                        }
                        else if (!File.Exists(Application.persistentDataPath + "/" + resInfo.path + djResPostfix))
                        {
                            resInfo = null;
                        }
                        else
                        {
                            resInfo.strVersion = CommonFunc.XmlGetValue<string>(se, "Version", string.Empty);
                            resInfo.client = false;
                            dataResInfoDic.Add(key, resInfo);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The packaged table becomes the merged table, and packageResInfoDic gets a fresh dictionary
    /// so a later LoadPackageResInfo cannot change resInfoDic. A downloaded entry replaces a
    /// packaged one only when newer. For example, 1.2.1 beats 1.2.0, but 1.2 against 1.2.0 keeps
    /// the packaged entry. Downloaded keys with no packaged entry are added. The ResMerged
    /// notification goes out only after the merge.
    /// </summary>
    void MergeResInfo()
    {
        resInfoDic = packageResInfoDic;
        packageResInfoDic = new Dictionary<string, ResInfo>();

        foreach (string key in dataResInfoDic.Keys)
        {
            if (resInfoDic.ContainsKey(key))
            {
                if (IsNewVersion(dataResInfoDic[key].strVersion, resInfoDic[key].strVersion))
                {
                    resInfoDic[key] = dataResInfoDic[key];
                }
            }
            else
            {
                resInfoDic.Add(key, dataResInfoDic[key]);
            }
        }

        Facade.Instance.SendNotification(LaunchProxy.ResMerged);
    }

    IEnumerator LoadServerResInfo(bool needAck)
    {
        string path = "";

        string e = mServerUrl;
        string g = "ResInfo.xml?";
        DateTime a = DateTime.Now;

        // The timestamp query makes each request URL different, so a cached copy of the list is
        // not reused.
        path = e + g + a.ToString("yyyyMMddhhmmss");

        WWW wwwVersionList = new WWW(path);
        yield return wwwVersionList;

        if (wwwVersionList.error == null)
        {
            string text = wwwVersionList.text;
            if (!string.IsNullOrEmpty(text))
            {
                SecurityElement se = null;
                try
                {
                    se = CXmlRead.GetRootElementFromText(text);
                }
                catch (Exception ex)
                {
                    Debug.Log("load xml fail " + ex.Message);
                }
                // Parse failures leave se null, so no rows are queued, yet checkUpdateEnd is still
                // set to true below.
                if (se != null && se.Children != null)
                {
                    foreach (SecurityElement tempSecurityElement in se.Children)
                    {

                        if (tempSecurityElement.Tag == "row")
                        {
                            string key = CommonFunc.XmlGetValue<string>(tempSecurityElement, "Key", string.Empty);
                            if (!string.IsNullOrEmpty(key) && !updateDataInfoDic.ContainsKey(key))
                            {
                                ResInfo tempResInfo = new ResInfo();
                                tempResInfo.key = CommonFunc.XmlGetValue<string>(tempSecurityElement, "Key", string.Empty);
                                string strVersion = CommonFunc.XmlGetValue<string>(tempSecurityElement, "Version", string.Empty);
                                tempResInfo.path = CommonFunc.XmlGetValue<string>(tempSecurityElement, "Path", string.Empty);

                                tempResInfo.size = CommonFunc.XmlGetValue<int>(tempSecurityElement, "Size", 0);
                                tempResInfo.strVersion = strVersion;
                                tempResInfo.client = false;
                                // Rows without a real path are skipped before any version check,
                                // so they can never be queued.
                                if (string.IsNullOrEmpty(tempResInfo.path) || tempResInfo.path.ToLower() == "null")
                                {
                                    continue;
                                }
                                // Rejects paths that would resolve outside persistentDataPath,
                                // such as "../x", before anything is queued or later written to
                                // disk.
                                if (!IsInsideDataPath(tempResInfo.path))
                                {
                                    Debug.LogWarning("ResInfo path outside data folder  key = " + key);
                                    continue;
                                }

                                string versionListStr = CommonFunc.XmlGetValue<string>(tempSecurityElement, "SupportVersion", string.Empty);
                                List<string> versions = new List<string>();
                                if (!string.IsNullOrEmpty(versionListStr))
                                {
                                    CommonFunc.StringSplitListValue<string>(versionListStr, versions, ',');
                                }
                                // With a SupportVersion list, a row counts only if one of its
                                // entries is a prefix of the app version. For example, "1.2,1.3"
                                // with app version "1.3.5" matches on "1.3". The loop stops at the
                                // first match.
                                if (versions.Count > 0)
                                {
                                    for (int i = 0; i < versions.Count; i++)
                                    {
                                        if (Game.Instance().appVersion.StartsWith(versions[i]))
                                        {
                                            if (resInfoDic.ContainsKey(key))
                                            {
                                                if (IsNewVersion(strVersion, resInfoDic[key].strVersion))
                                                {
                                                    updateDataInfoDic.Add(key, tempResInfo);
                                                    totalSize += tempResInfo.size;
                                                }
                                            }
                                            else
                                            {
                                                updateDataInfoDic.Add(key, tempResInfo);
                                                totalSize += tempResInfo.size;
                                            }

                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Without a SupportVersion list, a row is queued when the key
                                    // is missing locally or the server version is newer.
                                    if (resInfoDic.ContainsKey(key))
                                    {
                                        if (IsNewVersion(strVersion, resInfoDic[key].strVersion))
                                        {
                                            updateDataInfoDic.Add(key, tempResInfo);
                                            totalSize += tempResInfo.size;
                                        }
                                    }
                                    else
                                    {
                                        updateDataInfoDic.Add(key, tempResInfo);
                                        totalSize += tempResInfo.size;
                                    }
                                }
                            }

                        }
                    }
                }
            }

            checkUpdateEnd = true;
        }
        else
        {
            checkUpdateEnd = false;
        }

        hasCheckUpdate = true;
        // The launch flow is only notified when the caller asked for it. Otherwise it must poll
        // hasCheckUpdate and checkUpdateEnd.
        if (needAck)
        {
            if (checkUpdateEnd)
            {
                Facade.Instance.SendNotification(LaunchProxy.ParseVersionEnded);
            }
            else
            {
                Facade.Instance.SendNotification(LaunchProxy.FileListFailure);
            }
        }
    }

    /// <summary>
    /// Resolves base plus relativePath plus ".dj" to an absolute path, and requires it to start
    /// with the base folder followed by a separator. For example, "bundles/a" becomes
    /// base/bundles/a.dj and passes, while "../x/a" resolves outside and fails. A rooted
    /// relativePath replaces the base in Path.Combine, so it fails unless it lies under the base.
    /// Any exception from path handling returns false, and the comparison is ordinal and case
    /// sensitive.
    /// </summary>
    private bool IsInsideDataPath(string relativePath)
    {
        try
        {
            string basePath = Path.GetFullPath(Application.persistentDataPath);
            string prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(basePath, relativePath + djResPostfix));
            return fullPath.StartsWith(prefix, StringComparison.Ordinal);
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Compares the dotted parts as integers, position by position, up to the length of the shorter
    /// list, and the first difference decides. For example, "1.10" against "1.9" is true because 10
    /// &gt; 9. Equal versions, or extra trailing parts as in "1.2.1" against "1.2", give false.
    /// </summary>
    bool IsNewVersion(string newVersion, string oldVersion)
    {
        List<int> newList = new List<int>();
        CommonFunc.StringSplitListValue<int>(newVersion, newList, '.');

        List<int> oldList = new List<int>();
        CommonFunc.StringSplitListValue<int>(oldVersion, oldList, '.');

        for (int i = 0; i < newList.Count; i++)
        {
            if (i < oldList.Count)
            {
                if (newList[i] > oldList[i])
                {
                    newList = null;
                    oldList = null;
                    return true;
                }
                else if (newList[i] < oldList[i])
                {
                    newList = null;
                    oldList = null;
                    return false;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Takes a snapshot of the queued entries so downloads can remove items without touching
    /// updateDataInfoDic. An empty queue sends ResUpdatesEnded at once.
    /// </summary>
    public void StartUpdate()
    {
        mWillUpdateResInfo = new List<ResInfo>();
        foreach (ResInfo resInfo in updateDataInfoDic.Values)
        {
            mWillUpdateResInfo.Add(resInfo);
        }

        totalCount = mWillUpdateResInfo.Count;

        _updateNextRes();
    }
    
    /// <summary>
    /// Always downloads the front entry. Success removes it before calling here again, so downloads
    /// run strictly one at a time. After a failure, nothing calls this again, and the entry stays
    /// in the list.
    /// </summary>
    void _updateNextRes()
    {
        if (mWillUpdateResInfo != null && mWillUpdateResInfo.Count > 0)
        {
            ResInfo res = mWillUpdateResInfo[0];
            StartCoroutine(_updateRes(res));
        }
        else
        {
            Facade.Instance.SendNotification(LaunchProxy.ResUpdatesEnded);
        }
    }


    List<ResInfo> mWillUpdateResInfo;

    IEnumerator _updateRes(ResInfo resInfo)
    {
        string loadPath = mServerUrl + resInfo.path + djResPostfix;
        // The server keeps a separate folder for each platform: "ios/", "android/", and "win32/"
        // for everything else.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            loadPath = mServerUrl + "ios/" + resInfo.path + djResPostfix;
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            loadPath = mServerUrl + "android/" + resInfo.path + djResPostfix;
        }
        else
        {
            loadPath = mServerUrl + "win32/" + resInfo.path + djResPostfix;
        }
        loadPath = loadPath + "?" + DateTime.Now.ToString("yyyyMMddhhmmss");

        WWW www = new WWW(loadPath);
        // Reports progress every 0.2 seconds as overall progress. For example, with totalCount 4,
        // updateCount 1 and a file half done, the value is 0.5 / 4 + 1 / 4 = 0.375.
        while (!www.isDone)
        {
            yield return new WaitForSeconds(0.2f);
            if (www.error == null)
            {
                float temp = www.progress / totalCount + updateCount * 1.0f / totalCount;
                Facade.Instance.SendNotification(LaunchProxy.ResLoaded, temp);
            }
        }

        yield return www;
        Debug.Log(loadPath);

        // On success, the file is written and recorded in the local table before the next download
        // starts. This keeps already finished files listed if the update is interrupted.
        if (www.error == null)
        {
            mWillUpdateResInfo.Remove(resInfo);
            updateCount++;
            
            string savePath = Application.persistentDataPath + "/" + resInfo.path + djResPostfix;
            // The folder is taken up to the last "/", so nested paths like "a/b/c" have "a/b"
            // created first.
            string saveDir = savePath.Substring(0, savePath.LastIndexOf("/"));

            if (!Directory.Exists(saveDir))
            {
                Directory.CreateDirectory(saveDir);
            }
            File.WriteAllBytes(savePath, www.bytes);
            _updateAndSaveDataResInfo(resInfo);
            www = null;
            _updateNextRes();
            resInfo = null;
        }
        else
        {
            Debug.LogWarning(string.Format(" loadPath {0}  version  {1}", loadPath, resInfo.strVersion));
            Facade.Instance.SendNotification(LaunchProxy.DownLoadFileFailed);
        }
    }

    /// <summary>
    /// Adds or replaces the entry and then rewrites the whole local table. Each download therefore
    /// costs one full file write.
    /// </summary>
    void _updateAndSaveDataResInfo(ResInfo resInfo)
    {
        if (dataResInfoDic.ContainsKey(resInfo.key))
        {
            dataResInfoDic[resInfo.key] = resInfo;
        }
        else
        {
            dataResInfoDic.Add(resInfo.key, resInfo);
        }

        _saveResInfo(dataResInfoDic, "ResInfo.xml");
    }

    /// <summary>
    /// Saves only Key, Path and Version for each entry, which are the three attributes
    /// LoadDataResInfo reads back. Size and client are not kept.
    /// </summary>
    void _saveResInfo(Dictionary<string, ResInfo> dic, string path)
    {
        SecurityElement rootSecurityElement = new SecurityElement("ResInfo");
        foreach (string tempKey in dic.Keys)
        {
            ResInfo tempResInfo = dic[tempKey];
            SecurityElement securityElement = new SecurityElement("row");
            securityElement.AddAttribute("Key", tempResInfo.key);
            securityElement.AddAttribute("Path", tempResInfo.path);
            securityElement.AddAttribute("Version", tempResInfo.strVersion);
            rootSecurityElement.AddChild(securityElement);
        }

        string message = rootSecurityElement.ToString();
        string savePath = Application.persistentDataPath + "/" + path;
        Debug.Log(savePath);
        File.WriteAllText(savePath, message);
    }

    /// <summary>
    /// checkUpdateEnd is cleared first, so callers cannot see a stale success while the new check
    /// is running.
    /// </summary>
    public void CheckUpdate(bool needAck = false)
    {
		checkUpdateEnd = false;
		StartCoroutine(LoadServerResInfo(needAck));
    }

    public void PreLoad()
    {
        // The Pay table is replaced before LoadClientConfig1 runs, so it holds only rows from the
        // current file. Both config loads then run as separate coroutines.
        HRXmlVip.allProvinceName = new Dictionary<int, Pay>();
        StartCoroutine(LoadClientConfig());
        StartCoroutine(LoadClientConfig1());
    }

    public IEnumerator LoadClientConfig1()
    {
        string xmlText = string.Empty;
        string filePath = string.Empty;
        filePath = Application.streamingAssetsPath + "/Pay.xml";
        // A streamingAssetsPath containing "://" cannot be read with File APIs and is fetched
        // through WWW instead. Otherwise the file is read directly.
        if (filePath.Contains("://"))
        {
            WWW www = new WWW(filePath);
            yield return www;
            xmlText = www.text;
        }
        else
        {
            xmlText = File.ReadAllText(filePath);
        }
        LoadClientConfig1(xmlText);
        Game.GetSDKProxy().GameSDKPayItemInfo();
    }

    /// <summary>
    /// Every child element is read as a Pay row, whatever its tag. A missing numeric attribute
    /// falls back to an empty string, which makes int.Parse throw and stops the parse. A later row
    /// with the same ID overwrites the earlier one.
    /// </summary>
    public static void LoadClientConfig1(string xmlText)
    {
        if (!string.IsNullOrEmpty(xmlText))
        {

            SecurityElement base_se = CXmlRead.GetRootElementFromText(xmlText);

            if (base_se != null)
            {
                foreach (SecurityElement se in base_se.Children)
                {
                    Pay temp_vip = new Pay();
                    temp_vip.ID = int.Parse(CommonFunc.XmlGetValue<string>(se, "ID", string.Empty));
                    temp_vip.Currency = CommonFunc.XmlGetValue<string>(se, "Currency", string.Empty);
                    temp_vip.Paynull = int.Parse(CommonFunc.XmlGetValue<string>(se, "Paynull", string.Empty));
                    temp_vip.Type = int.Parse(CommonFunc.XmlGetValue<string>(se, "Type", string.Empty));
                    temp_vip.Part = int.Parse(CommonFunc.XmlGetValue<string>(se, "Part", string.Empty));
                    temp_vip.Gain = int.Parse(CommonFunc.XmlGetValue<string>(se, "Gain", string.Empty));
                    temp_vip.FirstGain = int.Parse(CommonFunc.XmlGetValue<string>(se, "FirstGain", string.Empty));
                    temp_vip.GiveGain = int.Parse(CommonFunc.XmlGetValue<string>(se, "GiveGain", string.Empty));

                    temp_vip.BuyDay = int.Parse(CommonFunc.XmlGetValue<string>(se, "BuyDay", string.Empty));
                    temp_vip.Return = int.Parse(CommonFunc.XmlGetValue<string>(se, "Return", string.Empty));

                    temp_vip.FirstMark = CommonFunc.XmlGetValue<string>(se, "FirstMark", string.Empty);
                    temp_vip.MarkIcon = CommonFunc.XmlGetValue<string>(se, "MarkIcon", string.Empty);
                    temp_vip.ItemIcon = CommonFunc.XmlGetValue<string>(se, "ItemIcon", string.Empty);
                    temp_vip.VipExp = int.Parse(CommonFunc.XmlGetValue<string>(se, "VipExp", string.Empty));
                    temp_vip.ItemID = CommonFunc.XmlGetValue<string>(se, "ItemID", string.Empty);
                    temp_vip.NameID = CommonFunc.XmlGetValue<string>(se, "NameID", string.Empty);
                    HRXmlVip.allProvinceName[temp_vip.ID] = temp_vip;
                }
            }
        }
    }

    /// <summary>
    /// The order after parsing matters. The server address must be set before CheckUpdate, and both
    /// tables must be loaded before MergeResInfo builds the resInfoDic that CheckUpdate compares
    /// against.
    /// </summary>
    public IEnumerator LoadClientConfig()
    {
        string xmlText = string.Empty;
        string filePath = string.Empty;
        if (Application.platform == RuntimePlatform.Android)
        {
            filePath = Application.streamingAssetsPath + "/Config_Android.xml";
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            filePath = Application.streamingAssetsPath + "/Config_IOS.xml";
        }
        else
        {
            filePath = Application.streamingAssetsPath + "/Config.xml";
        }
        if (filePath.Contains("://"))
        {
            WWW www = new WWW(filePath);
            yield return www;
            xmlText = www.text;
        }
        else
        {
            xmlText = File.ReadAllText(filePath);
        }
        ClientConfig.instance.LoadClientConfig(xmlText);
        mServerUrl = ClientConfig.instance.resAddress;
        LoadPackageResInfo();
        LoadDataResInfo();
        MergeResInfo();
        CheckUpdate();
    }

    public void AfterLoad(){
        // On mobile, the short-circuit skips the table lookup. Elsewhere, "DB/xmlData" must exist
        // in resInfoDic or the indexer throws, and only a downloaded entry is loaded.
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || !Game.GetResourceManager().resInfoDic["DB/xmlData"].client)
            LoadResByKey("DB/xmlData", delegate(string key, Object obj, object userData)
        {
            TextAsset texData = obj as TextAsset;
            if (texData != null)
            {
                Debug.Log("AfterLoad texData != null");
                DBStore.instance.dbBytes = texData.bytes;
                ByteBuffer bf = new ByteBuffer(texData.bytes);
                DBStore.instance.xmlProtoInfos.Clear();

                // The data starts with an int count, followed by that many records of name, offset
                // and size. When names repeat, the first record wins.
                int len = bf.ReadInt();
                for (int i = 0; i < len; i++)
                {
                    DBStore.XMLProtoInfo info = new DBStore.XMLProtoInfo();
                    info.xmlName = bf.ReadString();
                    info.offset = bf.ReadInt();
                    info.size = bf.ReadInt();

                    if (!DBStore.instance.xmlProtoInfos.ContainsKey(info.xmlName))
                    {
                        DBStore.instance.xmlProtoInfos.Add(info.xmlName, info);
                    }
                }
                bf.Close();
                bf = null;

                DBStore.instance.loadFromXML = false;
            }

            else
            {
                // A null asset switches the database to reading XML, but the launch flow still
                // continues below.
                DBStore.instance.loadFromXML = true;
            }

            Localization.LoadLanguage();

            Facade.Instance.SendNotification(LaunchProxy.FontsLoaded);
        },null);
        else
        {
            DBStore.instance.loadFromXML = true;
            Facade.Instance.SendNotification(LaunchProxy.FontsLoaded);
        }
    }

    // 预先加载所有的图集
    public void LoadAllAtlas()
    {
        AtlasManager.GetInstance().LoadAllAtlas();
    }

    /// <summary>
    /// Each entry is instantiated. The one whose key matches userObj.ToString() becomes the hero,
    /// and all others become mounts under a new empty root. With several mount keys, only the last
    /// one gets the hero attached. The hero sits at the mount's MountCfg.actorMeshPosPoint with
    /// zero local position and rotation.
    /// </summary>
    private GameObject heroMountObj(Dictionary<string, Object> HeroMount, object userObj)
    {
        GameObject mountsobj = new GameObject();
        GameObject Hero = null;
        GameObject Mount = null;
        foreach (KeyValuePair<string, Object> pair in HeroMount)
        {
            int index = 0;
            int.TryParse(pair.Key, out index);
            if (pair.Key == userObj.ToString())
            {
             
                Hero = (Instantiate(pair.Value) as GameObject);
                Hero.transform.localScale = Vector3.one * 320;
                Hero.gameObject.layer = 9;

                
            }
            else
            {
                Mount = (Instantiate(pair.Value) as GameObject);
                Mount.transform.parent = mountsobj.transform;
                Mount.transform.localScale = Vector3.one * 256;
                Mount.gameObject.layer = 9;
            }
        }

        MountCfg mCfg = Mount.GetComponent<MountCfg>();
        if (mCfg == null)
        {
            Debug.LogError(">>>>>>>>>>>>>>>");
        }

        Hero.transform.parent = Mount.GetComponent<MountCfg>().actorMeshPosPoint;
        Hero.transform.localPosition = Util.zeroVec3;
        Hero.transform.localRotation = Util.indentityQuaternion;
        Mount.transform.localRotation = new Quaternion(0, 180, 0, 0);
        Mount.transform.localPosition = Vector3.zero;
        return mountsobj;
    }

    // 提取上传icon
    public void LoadTexture2D(string ID, ResLoadFinishDelegate callback, object userData = null)
    {
        // The key here is the ID itself, not a resource table key. The file read is
        // streamingAssetsPath/AngerHeroIcon/<ID>.png.
        OneResLoadInfo loadInfo = new OneResLoadInfo();
        loadInfo.key = ID;
        loadInfo.type = OneResLoadInfo.eType.resTexture2D;
        loadInfo.callBack = callback;
        loadInfo.userData = userData;
        mResLoadDic.Add(++mResLoadIndex, loadInfo);

        StartCoroutine(_LoadTexure2D(ID, loadInfo));
    }

    IEnumerator _LoadTexure2D(string ID, OneResLoadInfo info)
    {
        string filepath = Application.streamingAssetsPath + "/AngerHeroIcon/" + ID + ".png";
        WWW wwwVersion = new WWW(filepath);
        yield return wwwVersion;
        // On error, isLoadEnd is never set, so the callback does not run and the request stays in
        // mResLoadDic.
        if (wwwVersion.error != null)
        {
            Debug.LogError("LoadTexture Failed!+" + ID + "//" + wwwVersion.error);
        }
        else
        {
            info.isLoadEnd = true;
            info.resObj = wwwVersion.texture;
        }
    }

    /// <summary>
    /// Delivers at most one finished request per frame, because of the break after queuing its id.
    /// Removal waits until after the loop, since changing a dictionary during foreach would throw.
    /// If a callback throws, its entry is removed and the method returns at once, so enumeration
    /// never continues after the removal. A UnityException is rethrown, and any other exception
    /// only has its stack trace logged.
    /// </summary>
    public void Update(){
        if (mResLoadDic.Count > 0)
        {
            Stack<int> delIndex = new Stack<int>();
            foreach (int i in mResLoadDic.Keys)
            {
                OneResLoadInfo info = mResLoadDic[i];
                try
                {
                    if (info.isLoadEnd)
                    {
                        switch (info.type)
                        {
                            case OneResLoadInfo.eType.resLoad:
                                ResLoadFinishDelegate kr = info.callBack as ResLoadFinishDelegate;
                                if (kr != null)
                                {
                                    kr(info.key, info.resObj as Object, info.userData);
                                }
                                break;
                            case OneResLoadInfo.eType.resListLoad:
                                ResListLoadFinishDelegate krs = info.callBack as ResListLoadFinishDelegate;
                                Dictionary<string, Object> objs = info.resObj as Dictionary<string, Object>;
                                if (krs != null)
                                {
                                    krs(objs, info.userData);
                                }
                                break;
                            case OneResLoadInfo.eType.sceneLoad:
                                SceneLoadFinishDelegate sd = info.callBack as SceneLoadFinishDelegate;
                                if (sd != null)
                                {
                                    sd(info.key);
                                }
                                break;
                            case OneResLoadInfo.eType.resHeroMountLoad:
                                ResHeroMountFinishDelegate hkr = info.callBack as ResHeroMountFinishDelegate;
                                Dictionary<string, Object> hObjs = info.resObj as Dictionary<string, Object>;
                                // The key list is built before the callback runs, so the callback
                                // gets the loaded keys even when it is null and skipped.
                                List<string> keys = new List<string>(hObjs.Keys);
                                if (hkr != null)
                                {
                                    // 创建父物体
                                    
                                    hkr(keys, heroMountObj(hObjs, info.userData), info.userData);
                                }
                                break;
                            case OneResLoadInfo.eType.resTexture2D:
                                ResLoadFinishDelegate rtkr = info.callBack as ResLoadFinishDelegate;
                                if (rtkr != null)
                                {
                                    rtkr(info.key, info.resObj as Object, info.userData);
                                }
                                break;
                        }
                        delIndex.Push(i);
                        break;
                    }
                }
                catch (Exception ex)
                {
                    mResLoadDic.Remove(i);

                    UnityException uex = ex as UnityException;
                    if (uex != null)
                    {
                        throw uex;
                    }
                    else
                    {
                        Debug.LogError(ex.StackTrace);
                    }

                    return;
                }
            }
            while (delIndex.Count > 0)
            {
                mResLoadDic.Remove(delIndex.Pop());
            }
        }
    }

}
