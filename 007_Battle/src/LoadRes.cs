/*
 * Loads one named resource and passes it to the callback in LoadComplate. Load picks the path: if
 * LoadManager.IsResExist reports the name, a coroutine fetches an asset bundle through WWW and
 * keeps this object alive across scene loads. Otherwise Resources.Load reads the asset at Path at
 * once. On success Data holds the loaded object, State becomes LOADED, and the callback runs and
 * then destroys the host GameObject. If the bundle request throws or WWW reports an error, State
 * becomes LOADERRO and no callback runs.
 */
using UnityEngine;
using System;
using System.Collections;
using Object=UnityEngine.Object;
using System.Collections.Generic;

public class LoadRes :  MonoBehaviour 
{
    WWW _www;
    string _path = string.Empty;
    string _name = string.Empty;
    LoadManager.ResType _type;
    //存放外部回调
    public LoadManager.LoadResCallback LoadComplate;
    LoadManager.LoadState _loadState;
    UnityEngine.Object _data;
	
	public LoadRes(string path,string name, LoadManager.ResType type){
        _path = path;
		_name = name;
        _type = type;
    }
    #region 属性

    public string Path
    {
        get { return _path; }
        set { _path = value; }
    }
		
	public string Name
	{
        get { return _name; }
        set { _name = value; }
	}
	
	public LoadManager.ResType Type
	{
        get { return _type; }
        set { _type = value; }
    }
    		
	public UnityEngine.Object Data
	{
        get { return _data; }
    }
    	
	public WWW Www
	{
		get{ return _www;}
	}
	public LoadManager.LoadState State
	{
		get{ return _loadState;}
		set{_loadState = value;}
	}
    #endregion
    //加载资源,开始方法
    public void Load()
    {
        //为关闭加载状态
        if (_loadState == LoadManager.LoadState.LOADCLOSE) return;

		if (LoadManager.IsResExist(_name))
		{
			_loadState = LoadManager.LoadState.LOADING;
			// State is set to LOADING before the coroutine starts, so anyone polling State sees
			// the load is under way until the bundle arrives.
			StartCoroutine(_WWWLoad());

			DontDestroyOnLoad(this.gameObject);

		} else
		{
			_data = Resources.Load(_path);
			_loadState = LoadManager.LoadState.LOADED;
			_CallbackOnLoadComplate();
		}

    }

	//加载输出
    IEnumerator _WWWLoad()
    {
        //开启加载，Catch捕获异常
        try
        {
			// The version is fixed at 1 for every name, so once a bundle is cached under that
			// version it is read from the cache instead of being downloaded again.
			_www = WWW.LoadFromCacheOrDownload (LoadManager.GetAssetsWWWLoadPath(_name), 1);

        }
        catch (Exception ex) 
        {
            _loadState = LoadManager.LoadState.LOADERRO;
            Debug.LogWarning("<_WWWLoad " + _path + " error> WWW.req exception. Error.Message = " + ex.Message);
        }

        // When the request threw, no WWW exists to wait on, so the coroutine ends with State left
        // at LOADERRO.
        if (_www == null) yield break;

        //等待资源下载
        yield return _www;


        if (_www.error == null)
        {
            Debug.Log("<_WWWLoad " + _path + " Succeed!>" + LoadManager.GetAssetsWWWLoadPath(_name));			
            //取到返回值
			_data = _www.assetBundle.mainAsset;
            //更新状态为读取成功
            _loadState = LoadManager.LoadState.LOADED;

			// The bundle itself is handed over with its name after mainAsset has been read into
			// Data.
			streamVerSionData.GetBundleDataPool(_name, _www.assetBundle);

            _CallbackOnLoadComplate();

        }
        else
        {
            //把状态设置为加载失败
            _loadState = LoadManager.LoadState.LOADERRO;
            Debug.LogWarning("<_WWWLoad " + _path + " failed>; error.info = " + _www.error);
        }
    }

	//自动调用回调方法
	void _CallbackOnLoadComplate()
    {

		//对不为空的进行方法初始化
		if (LoadComplate == null) 
		{
			// With no callback set, the result stays in Data and the object is not destroyed, so a
			// caller can still read it through Data.
			return;
		}

        LoadComplate(_data);

        _Destroy();
    }

	void _Destroy()
	{

        NGUITools.Destroy(gameObject);

	}
}
