/*
 * Startup component. Awake sets up the language data store, clears the cache, shows the splash
 * screen and creates the custom facade. It then applies the inspector flags to Game, creates
 * Game's root object, and starts a coroutine that reads the build version from StreamingAssets.
 * Update waits for that read to finish and then calls Game.Init and Game.GameStart once.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;
using System.Collections.Generic;
using IniParser;
using IniParser.Model;

using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.DB;

public class GameEntry : MonoBehaviour {

	public bool showFPS = false;
	public bool useDebugLabel = false;
	public bool isOpenCollectError = false;
	public bool playLocal = false;
	public bool prologue = false;
	public bool skipPVE = false;
	public bool battleSpecialCamera = false;
	public bool forceCloseBattleBodyEffect = false;
	public bool sceneFirstFight = false;
	public bool guide = true;

    public int openMuCount = 6;
	public int timeZone = 8;
	/// <summary>
	/// 是否开启了不同语言环境，例如将游戏语言默认为中文或者日文
	/// 这个属性主要是语言改变时，对缓存的处理
	/// </summary>
	public bool mLanguageChange = false;
	public List<SystemLanguage> languages;
	public List<UIFont> languageFonts;
	public UIFont commonFonts; //默认的common字体，没找到时使用这个	
	
	private bool gameStart = false;
	private bool isVersionRead = false;
	
	private float _time=0;

	void Awake() {
        //db初始化
        DBStore.instance = new DBStoreEx();
        DBStore.instance.languages = this.languages;
        DBStore.instance.languageFonts = this.languageFonts;
        DBStore.instance.commonFont = this.commonFonts;
		//暴力保险起见，开始时清一次缓存，防止由于老的缓存造成的未知错误
		Caching.CleanCache();
		SDKProxy.ShowSplashScreen();
		SDKProxy.SetSplashProgress(0.2f);
		//初始化GameConfig
		GameConfig.Instance.Init();
		//先初始化FaceModule
	    IFacade facade = CALNEREN.Custom.CustomFacade.Instance;
		string device = SystemInfo.deviceModel;
		//判断为ipad设备
		if(device.ToLower().StartsWith("ipad"))
		{
			Screen.SetResolution(1024, 768, true);
		}

		if(useDebugLabel)
		{
			Game.Instance().debugLabel = null;
       		Application.RegisterLogCallback(Game.Instance().DebugCallBack);
		}
		else
		{
			Game.Instance().debugLabel = null;
		}
		
		//是否使用Debug标签
		Game.Instance().isUseDebugLabel = this.useDebugLabel;
		Game.Instance().gameTimeZone = timeZone;
		#region 多语言改造
		//这里设置是否可以改变语言, 语言种类大于2才能开启
		if(this.languages.Count >= 2)
		{
			Game.Instance().mLanguageChange = this.mLanguageChange;
		}
		else
		{
			//如果只有一种语言，则没有必要开启换语言，相关功能也不加载
			Game.Instance().mLanguageChange = false;	
		}
		
		#endregion
		
		#region 收集客户端错误
		if(isOpenCollectError)
		{
			CollectError.isOpenCollectError = true;
			// Skipped when the debug-label branch above has already registered the same callback.
			if(!useDebugLabel)
			{
				Application.RegisterLogCallback(Game.Instance().DebugCallBack);
			}
		}
		#endregion
		
		//游戏常驻后台
		Screen.sleepTimeout = -1;
		
		//帧率
		Application.targetFrameRate = 30;
		Debug.Log("Application.targetFrameRate = " + Application.targetFrameRate);
        // Caps the count at 6 before Game copies it: 8 becomes 6, and values below 6 are left as
        // they are.
        if (openMuCount > 6)
        {
            openMuCount = 6;
        }
        Game.Instance().InitAndPlayLogoVideo(this);
		//读取资料片
		StartCoroutine(_readVersion());
		
		SDKProxy.TJAD_Init();
		SDKProxy.TJDevice_Active();
    }
	
	public IEnumerator _readVersion() {
		yield return new WaitForSeconds(0.05f);
		
		Debug.Log(Application.streamingAssetsPath);
		string iniStr = string.Empty;
        //从安装包配置文件中获取build参数
		string buildConfigPath = Application.streamingAssetsPath + "/Config/config_build.ini.txt";
		if(buildConfigPath.Contains("://"))
		{
			WWW www = new WWW(buildConfigPath);
			yield return www;
			iniStr = www.text;
		}
		else
		{
			iniStr = File.ReadAllText(buildConfigPath);
		}
		
		// An empty file leaves appVersion at its default; startup still goes on because
		// isVersionRead is set below.
		if(!string.IsNullOrEmpty(iniStr))
		{
			StringIniParser parser = new StringIniParser();
			// Lines starting with # are treated as comments.
			parser.Parser.Configuration.CommentString = "#";
			IniData parsedData = parser.ParseString(iniStr);
			Game.Instance().appVersion = parsedData["build"]["version"];
		}
		isVersionRead = true;
		SDKProxy.SetSplashProgress(0.3f);
	}
	
	void Update(){
		// gameStart makes this run only once, on the first frame after the version read ends. If
		// that read throws, isVersionRead is never set and the game does not start.
		if(isVersionRead && !gameStart){
			gameStart = true;
			Game.Instance().Init(this);
			Game.Instance().GameStart();
		}
	}
}
