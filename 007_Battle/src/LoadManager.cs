/*
 * Starts asset-bundle loads and keeps each load as a LoadRes component on its own GameObject in
 * _loadList. Load converts a resource path to a bundle name and serves it straight from
 * streamVerSionData's pool when it is already there. Otherwise it registers a new LoadRes in the
 * UNLOAD state and calls its Load. Lookups, state queries and deletions then find entries by
 * original path or bundle name. Static helpers build platform-specific file paths and URLs for
 * dynamic assets.
 */
using System.Collections.Generic;
using UnityEngine;

public class LoadManager
{
    private static LoadManager _instance = null;
    /// <summary>
    /// The getter relies on the constructor to assign _instance, so it does not store the new
    /// object itself; a LoadManager built directly before first access becomes the instance.
    /// </summary>
    public static LoadManager Instance
    {
        get
        {
            if (_instance == null)
            {
                new LoadManager();
            }
            return _instance;
        }
    }

    public delegate void LoadResCallback(UnityEngine.Object data);

    /// <summary>
    /// Holds every registered load until DelectLoad or DelectAll destroys its object; Load adds an
    /// entry without checking for an existing one.
    /// </summary>
    private List<LoadRes> _loadList = new List<LoadRes>();

    /// <summary>
    /// Only the first object created registers itself; later ones keep their own empty list and
    /// cannot be reached through Instance.
    /// </summary>
    public LoadManager()
    {
        if (_instance != null)
        {
            return;
        }
        _instance = this;
    }

    public enum LoadState
    {
        LOADING,
        LOADED,
        UNLOAD,
        LOADCLOSE,
        LOADERRO,
        TOTAL,
    }

    public enum ResType
    {
        XML = 0,
        ATLAS,
        MATERIAL,
        Texture,
        Character,
        FONT,
        AUDIO,
        UIWIN,
        TOTAL,
    }

    /// <summary>
    /// When the bundle name is already in the version stream pool, the callback, if any, runs at
    /// once and null is returned, so callers must handle a null LoadRes. The object created by
    /// AddChild is not used on that path.
    /// </summary>
    public LoadRes Load(string path, ResType type, LoadResCallback callback)
    {
        GameObject loadObj = NGUITools.AddChild(null);

        string assetBundleName = ConvertToAssetBundleName(path);
        if (streamVerSionData.MyVersionStreamPool.ContainsKey(assetBundleName))
        {
            if (callback != null)
            {
                callback(streamVerSionData.OutStreamObj(assetBundleName));
            }
            return null;
        }


        // Dots are replaced in the object name; for example, UI/Main gives the bundle name
        // UI_Main.assetbundle and the object name UI_Main_assetbundle.
        loadObj.name = assetBundleName.Replace('.', '_');
        LoadRes load = loadObj.AddComponent<LoadRes>();
        load.Path = path;
        load.Name = assetBundleName;
        load.Type = type;
        load.LoadComplate = callback;
        // The entry is put in UNLOAD before Load is called, so IsAllLoadEnd counts it as pending
        // from the start.
        load.State = LoadState.UNLOAD;
        _loadList.Add(load);
        load.Load();

        return load;
    }

    public UnityEngine.Object Load(string path, ResType type)
    {
        // A pooled bundle is taken from the pool; otherwise returns Data as it is straight after
        // Load, which may not be filled yet.
        LoadRes load = Load(path, type, null);
        return load != null ? load.Data : streamVerSionData.OutStreamObj(ConvertToAssetBundleName(path));
    }

    public void DelectLoad(string path)
    {
        LoadRes load = null;
        if (GetLoad(path, out load))
        {
            _DelectLoad(load);
        }
    }

    public void DelectAll()
    {
        // Each pass removes index 0 through _DelectLoad, so the loop ends once the list is empty.
        while (_loadList.Count != 0)
        {
            _DelectLoad(_loadList[0]);
        }
    }

    private void _DelectLoad(LoadRes load)
    {
        // Destroys the host object, which carries the LoadRes component, and then drops the list
        // entry.
        NGUITools.Destroy(load.gameObject);
        _loadList.Remove(load);
    }

    public LoadState GetLoadStat(string path)
    {
        LoadRes load = null;
        if (GetLoad(path, out load))
        {
            return load.State;
        }
        // TOTAL means there is no entry under this path or name.
        return LoadState.TOTAL;
    }

    public UnityEngine.Object GetLoadRes(string path)
    {
        LoadRes load = null;
        if (GetLoad(path, out load))
        {
            return load.Data;
        }
        return null;
    }

    /// <summary>
    /// Matches either the original path or the converted bundle name and returns the first entry
    /// found.
    /// </summary>
    public bool GetLoad(string path, out LoadRes load)
    {
        for (int i = 0; i < _loadList.Count; i++)
        {
            if (_loadList[i].Path == path || _loadList[i].Name == path)
            {
                load = _loadList[i];
                return true;
            }
        }
        load = null;
        return false;
    }

    public bool IsAllLoadEnd()
    {
        // An empty list counts as finished, and LOADED, LOADCLOSE and LOADERRO all count as ended.
        for (int i = 0; i < _loadList.Count; i++)
        {
            if (_loadList[i].State == LoadState.UNLOAD || _loadList[i].State == LoadState.LOADING)
            {
                return false;
            }
        }
        return true;
    }

    static public string GetAssetsWWWLoadPath(string name)
    {
        string loadPath = string.Empty;

        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            loadPath = "file:///" + GetDynamicAssetsPath(name);
			return loadPath;
        }
		else
        if (Application.platform == RuntimePlatform.Android)
        {
            loadPath = "file:///" + GetDynamicAssetsPath(name);
        }
        else
        {
            loadPath = "file://" + GetDynamicAssetsPath(name);
        }

        return loadPath;
    }

    static public string GetDynamicAssetsPath(string name) 
    {
        // Slashes become underscores so that every asset sits directly in the root folder; for
        // example, ui/main becomes ui_main.
        name = name.Replace('/', '_');

        string loadPath = string.Empty;
        if (Application.platform == RuntimePlatform.Android)
        {
            loadPath = Application.persistentDataPath + "/" + name;
            _StandardAndroidPath(ref loadPath);
        }
			else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			loadPath = Application.persistentDataPath + "/" + name;
		}
			else
		{
			loadPath = Application.streamingAssetsPath + "/" + name;
		}

        return loadPath;
    }

	/// <summary>
	/// Removes every jar: and file: occurrence, then all leading slashes; for example, /data/x
	/// becomes data/x, and a string of only slashes becomes empty.
	/// </summary>
	private static void _StandardAndroidPath(ref string path)
	{
		path = path.Replace("jar:", string.Empty);
		path = path.Replace("file:", string.Empty);
		while (true)
		{
			if (path.Length == 0)
			{
				break;
			}

			if (path[0] == '/')
			{
				path = path.Substring(1);
			}
			else
			{
				break;
			}
		}
	} 

	/// <summary>
	/// 判断资源是否存在
	/// </summary>
	/// <returns></returns>
	public static bool IsResExist(string filePath, string fileName)
	{
		// The two parts are joined with no separator, so filePath needs its own trailing slash.
		return IsResExist(filePath + fileName);
	}

	public static bool IsResExist(string file)
	{
		if (System.IO.File.Exists(GetDynamicAssetsPath(file)))
		{
      Debug.Log("GetFileIsResExist()" + file);
			return true;
		}
        return false;
	}

    /// <summary>
    /// Keeps the text from Assets/Resources/ onward and drops any prefix; for example,
    /// x/Assets/Resources/UI/a becomes Assets_Resources_UI_a.assetbundle. Other paths only have
    /// their slashes replaced and the suffix added.
    /// </summary>
    public static string ConvertToAssetBundleName(string ResName)
    {
        string path = ResName;
        if (path.Contains("Assets/Resources/"))
        {
            path = path.Substring(path.IndexOf("Assets/Resources/"));
            return "" + path.Replace('/', '_') + ".assetbundle";
        }
        else
        {
            return "" + path.Replace('/', '_') + ".assetbundle";
        }
    }
}
