/*
 * Fetches the server list, the login notice, the version-check table and the account's per-server
 * records over HTTP, parses the replies and keeps the results for the login screen. A server-list
 * reply is parsed into mServerDic and a preselected server. Only a successful parse leads to the
 * request for the account's records, whose reply fills mUserServerDic and announces
 * ON_USER_SERVER_LIST_LOADED. ReqLoginNotice, ReqVersionCheck and ReadUserLoginServers hand the
 * net manager a CmdID success/fail pair, and HandleMSG branches on that ID when the reply arrives.
 * A failed list or record reply, or a failed parse, ends in ON_CMD_ERROR_DATA_LIST.
 */
using System;
using System.Collections;
using System.Security;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using UnityEngine;
using System.Collections.Generic;
using SanGuo;
using SanGuo.DB;
using SanGuo.MH;

/// <summary>
/// One "row" element of the server-list XML, filled by ParseServerListXMLData; attributes missing
/// from the row fall back to that method's defaults.
/// </summary>
public class  DBServerData
{
	public int SortID;
	/// <summary>
	/// Read from the row's "ServerType" attribute and used as the key of mServerDic.
	/// </summary>
	public int ServerID;
	public bool ExistRole;
	public int ServerStatus;
	public string ServerName;
	public string HostAddresses;
	public string IP;
	public int Port;
	public string statusDes;
	/// <summary>
	/// Read from the row's "Channel" attribute, defaulting to "all".
	/// </summary>
	public string ServerType;
    /// <summary>
    /// The parser also defaults these two to true when the row lacks the "HeroSoul" or
    /// "HeroArtifact" attribute.
    /// </summary>
    public bool openHeroSoul = true;
    public bool openHeroArtifact = true;
}

public class ServerListProxy : NetProxy
{
    /// <summary>
    /// One entry of the account's server records, parsed from the JSON reply and stored in
    /// mUserServerDic under serverID; keys missing from the entry leave the default 0 or null.
    /// </summary>
    public class DBServerUserData
    {
        public int serverID;
        public int level;
        public int vipLevel;
        public string nickName;

        /// <summary>
        /// Used to build the debug log line for each parsed entry.
        /// </summary>
        public string ToString()
        {
            return string.Format("serverID = {0}  level = {1} vipLevel = {2} nickName = {3}",
                serverID, level, vipLevel, nickName);
        }
    }

    /// <summary>
    /// Holds the body of the last successful notice reply; a failed reply clears only the flag
    /// below, so an earlier text stays here.
    /// </summary>
    public string loginNoticeStr = null;
    public bool loginNoticeLoaded = false;
    /// <summary>
    /// -1 means no saved server. Set from PlayerPrefs on each server-list reply and put back to -1
    /// when the parsed list lacks that ID.
    /// </summary>
    public int lastLoginServerID = -1;
	
	public static new string NAME = "ServerListProxy";

	public ServerListProxy() : base(NAME)
	{
	}
	
	/// <summary>
	/// Reply IDs handed to the net manager with each HTTP request; the reply comes back as a
	/// notification carrying the matching ID.
	/// </summary>
	public enum CmdID
	{
		AckServerListSuccess = 4096, 	// ack list success ( string ) result is string
		AckServerListFail = 4097, 		// ack list fail  ( string ) result is string
		AckLoginNoticeSuccess = 4098,
		AckLoginNoticeFail = 4099,
		AckUserLoginServersSuccess = 4100,
		AckUserLoginServersFail = 4101,
        AckVersionCheckURLSuccess = 4102,
        AckVersionCheckURLFail = 4103,
    }
	
	
	/// <summary>
	/// Only rows whose SupportVersion matches the app version get in; when two rows share a
	/// ServerID, the first one kept stays.
	/// </summary>
	public Dictionary<int, DBServerData> mServerDic = new Dictionary<int, DBServerData>();
    public Dictionary<int, DBServerUserData> mUserServerDic = new Dictionary<int, DBServerUserData>();

    /// <summary>
    /// Server to preselect, chosen while parsing the list; null until a parsed row matches the app
    /// version.
    /// </summary>
    private DBServerData mLastServerData = null;
    /// <summary>
    /// Returned by ListMSGInterests as the set of notification IDs this proxy handles in HandleMSG.
    /// </summary>
    private List<int> mListMSGInterests = new List<int>(6)
                                                 {
                                                     (int) CmdID.AckServerListSuccess,
                                                     (int) CmdID.AckServerListFail,
                                                     (int) CmdID.AckLoginNoticeSuccess,
                                                     (int) CmdID.AckLoginNoticeFail,
                                                     (int) CmdID.AckUserLoginServersSuccess,
                                                     (int) CmdID.AckUserLoginServersFail,
                                                     (int) CmdID.AckVersionCheckURLSuccess,
                                                     (int) CmdID.AckVersionCheckURLFail
                                                 };

	
	public override IList<int> ListMSGInterests()
	{
		return mListMSGInterests;
	}
	
	public override void HandleMSG(INotification notification)
	{
		base.HandleMSG(notification);

	    if (notification.ID == (int) CmdID.AckServerListSuccess)
	    {
	        // The saved ID has to be loaded before parsing, because ParseServerListXMLData lets
	        // lastLoginServerID override its own choice of server.
	        if (PlayerPrefs.HasKey(LoginWnd.serverSaveKey))
	        {
	            lastLoginServerID = PlayerPrefs.GetInt(LoginWnd.serverSaveKey);
	        }

	        // The records request is chained here, so it is sent only after the server list itself
	        // parsed.
	        if (ParseServerListXMLData(notification.Body as string))
	        {
	            ReadUserLoginServers(Game.GetSDKProxy().userID);
	        }
	        else
	        {
                SendNotification((int)ConstMH.CmdID.ON_CMD_ERROR_DATA_LIST);
	        }
	    }

		if(notification.ID == (int) CmdID.AckServerListFail)
		{
            SendNotification((int)ConstMH.CmdID.ON_CMD_ERROR_DATA_LIST);
		}

        if (notification.ID == (int)CmdID.AckLoginNoticeSuccess)
		{
		    loginNoticeStr = notification.Body as string;
		    loginNoticeLoaded = true;
            SendNotification((int)ConstMH.CmdID.ON_SHOW_LOGIN_NOTICE);
		}

        if (notification.ID == (int)CmdID.AckLoginNoticeFail)
		{
		    loginNoticeLoaded = false;
		}

        if (notification.ID == (int)CmdID.AckUserLoginServersSuccess)
        {
            if (ParseUserLoginServerInfo(notification.Body as string))
            {
                SendNotification((int) ConstMH.CmdID.ON_USER_SERVER_LIST_LOADED);
            }
            else
            {
                SendNotification((int) ConstMH.CmdID.ON_CMD_ERROR_DATA_LIST);
            }
        }

        if (notification.ID == (int)CmdID.AckUserLoginServersFail)
        {
            SendNotification((int)ConstMH.CmdID.ON_CMD_ERROR_DATA_LIST);
        }

        if (notification.ID == (int) CmdID.AckVersionCheckURLSuccess)
        {
            HandleVersionCheckURLSuccess(notification);
        }

        if (notification.ID == (int) CmdID.AckVersionCheckURLFail)
        {
            // A failed version-check request leads to the same CheckUpdate(true) call as a row
            // that asks for a forced update.
            Game.GetSDKProxy().CheckUpdate(true);
        }
	}

    /// <summary>
    /// Parses the version-check XML and looks at "row" elements in order. The first row whose
    /// "version" is a prefix of appVersion decides, and the loop stops there even when that row's
    /// update flag is off. For example, with appVersion "1.2.3", a row with version "1.2", update
    /// "True" and force "false" calls CheckUpdate(false). A row with an empty or missing version
    /// matches any appVersion, because StartsWith("") is true. When the XML fails to load, nothing
    /// is called.
    /// </summary>
    private  static void HandleVersionCheckURLSuccess(INotification notification)
    {
        SecurityElement tRootElement = null;
        try
        {
            tRootElement = CXmlRead.GetRootElementFromText(notification.Body as string);
        }
        catch (Exception ex)
        {
            Debug.Log("load xml fail " + ex.Message);
        }
        if (tRootElement == null)
            return;
        foreach (SecurityElement tNode in tRootElement.Children)
        {
            if (tNode.Tag == "row")
            {
                string version = CommonFunc.XmlGetValue<string>(tNode, "version", string.Empty);
                string update = CommonFunc.XmlGetValue<string>(tNode, "update", "false");
                string forceUpdate = CommonFunc.XmlGetValue<string>(tNode, "force", "false");

                if (Game.Instance().appVersion.StartsWith(version))
                {
                    // Flags are compared lower-cased by prefix, so "True" or "TRUE" turn the flag
                    // on; a missing attribute defaults to "false".
                    if (update.ToLower().StartsWith("true"))
                    {
                        if (forceUpdate.ToLower().StartsWith("true"))
                        {
                            Game.GetSDKProxy().CheckUpdate(true);
                        }
                        else
                        {
                            Game.GetSDKProxy().CheckUpdate(false);
                        }
                    }
                    break;
                }
            }
        }
        tRootElement = null;
    }

    public void ReqServerList()
	{
         string request = ClientConfig.instance.serListAddress;
		// The current time goes into the query string, so the URL changes between calls.
		request += "?" + DateTime.Now.ToString("yyyyMMddhhmmss");
		Debug.Log(request);
		Game.GetNetManager().ReqServerListFromHTTP(request);
   } 
	
    public void ReqLoginNotice()
	{
	    string request = ClientConfig.instance.loginNoticeURL;
		request += "?" + DateTime.Now.ToString("yyyyMMddhhmmss");
		Debug.Log(request);
		Game.GetNetManager().ReqHttpURL(request, (int)CmdID.AckLoginNoticeSuccess, (int)CmdID.AckLoginNoticeFail);
	}

    /// <summary>
    /// With no URL configured, no request goes out, neither reply ID arrives, and CheckUpdate is
    /// not reached from this path.
    /// </summary>
    public void ReqVersionCheck()
    {
        if (!String.IsNullOrEmpty(ClientConfig.instance.versionCheckURL))
        {
            string request = ClientConfig.instance.versionCheckURL;
            request += "?" + DateTime.Now.ToString("yyyyMMddhhmmss");
            Debug.Log(request);
            Game.GetNetManager().ReqHttpURL(request, (int)CmdID.AckVersionCheckURLSuccess, (int)CmdID.AckVersionCheckURLFail);
        }
    }

    /// <summary>
    /// Posts one server record for the current SDK account. Both reply IDs are 0, which is not in
    /// mListMSGInterests, so HandleMSG gets no reply for this request.
    /// </summary>
    public static void RecordUserLoginServers(int level, int vipLevel, int userID, string userName, int serverID)
    {
        string requestURL = string.Format("{0}?m=gm&c=index&a=createUser", ClientConfig.instance.serverRecordURL);
        WWWForm form = new WWWForm();
        form.AddField("sid", serverID);
        form.AddField("uid", userID);
        form.AddField("lv", level);
        form.AddField("vipLv", vipLevel);
        form.AddField("name", userName);
        form.AddField("account", Game.GetSDKProxy().userID);
        Debug.Log(requestURL);
        Game.GetNetManager().ReqPostHttpURL(requestURL, form.data, 0, 0);
    }

    /// <summary>
    /// The form posts the SDK proxy's userID under "account". The reply comes back as
    /// AckUserLoginServersSuccess or Fail and is handled in HandleMSG.
    /// </summary>
    public void ReadUserLoginServers(string account)
	{
        string requestURL = ClientConfig.instance.serverRecordURL + "?m=gm&c=index&a=getList";
        WWWForm form = new WWWForm();
	    form.AddField("account", Game.GetSDKProxy().userID);
        Debug.Log(requestURL);
        Game.GetNetManager().ReqPostHttpURL(requestURL, form.data, (int)CmdID.AckUserLoginServersSuccess, (int)CmdID.AckUserLoginServersFail);
	}
	
	/// <summary>
	/// Returns null for an ID that was not kept by the last parse.
	/// </summary>
	public DBServerData GetServerInfo(int serverID)
	{
        if (mServerDic.ContainsKey(serverID))
            return mServerDic[serverID];
		
		return null;
	}

    public DBServerData GetLastestServer()
    {
        return mLastServerData;
    }

    /// <summary>
    /// Rebuilds mUserServerDic from a JSON array of objects and skips null items. An entry without
    /// "sid" is stored under 0, and a later entry with an ID already present is dropped. It returns
    /// true whenever it finishes; a non-numeric "sid", "lv" or "vipLv" makes int.Parse throw
    /// instead.
    /// </summary>
    private bool ParseUserLoginServerInfo(string jsonData)
    {
        Debug.Log(jsonData);
        mUserServerDic.Clear();
        ArrayList list = jsonData.arrayListFromJson();
        foreach (var item in list)
        {
            if (item == null)
                continue;
            var dic = (Hashtable)item;
            var data = new DBServerUserData();
            if (dic.ContainsKey("sid"))
                data.serverID = int.Parse(dic["sid"].ToString());
            if (dic.ContainsKey("name"))
                data.nickName = dic["name"].ToString();
            if (dic.ContainsKey("lv"))
                data.level = int.Parse(dic["lv"].ToString());
            if (dic.ContainsKey("vipLv"))
                data.vipLevel = int.Parse(dic["vipLv"].ToString());
            
            Debug.Log(data.ToString());
            if (!mUserServerDic.ContainsKey(data.serverID))
                mUserServerDic.Add(data.serverID, data);
        }
        return true;
    }
	
	/// <summary>
	/// Rebuilds mServerDic from the server-list XML and picks mLastServerData in three passes: the
	/// last row matching the app version, then the last server in status 5 when that row is not in
	/// status 5, then the saved last-login server when the list holds it. Returns false for an
	/// empty document or XML that fails to load.
	/// </summary>
	private bool ParseServerListXMLData(string doc)
	{
		if (!String.IsNullOrEmpty(doc))
		{
			// The clear comes before loading, so a document that fails to load leaves mServerDic
			// empty.
			mServerDic.Clear();
			SecurityElement tRootElement = null;
			try
			{
				tRootElement = CXmlRead.GetRootElementFromText(doc);
			}
			catch (Exception ex)
			{
				Debug.Log("load xml fail "+ ex.Message);
				return false;  // xml is not a good one.
			}

			foreach(SecurityElement tNode in tRootElement.Children)
			{
				if(tNode.Tag == "row")
				{
					 DBServerData data = new DBServerData();
				
					int sortID = CommonFunc.XmlGetValue<int>(tNode, "CIndex", 0);
					data.SortID = sortID;
					data.ServerID = CommonFunc.XmlGetValue<int>(tNode, "ServerType", 0);
					// The status defaults to 2 when the row has none.
					data.ServerStatus = CommonFunc.XmlGetValue<int>(tNode, "status", 2);
					data.ServerName = CommonFunc.XmlGetValue<string>(tNode, "text", string.Empty);
					data.HostAddresses = CommonFunc.XmlGetValue<string>(tNode, "HostAddresses", string.Empty);
					data.IP = CommonFunc.XmlGetValue<string>(tNode, "IP", string.Empty);
					data.Port = CommonFunc.XmlGetValue<int>(tNode, "Port", 0);
					data.statusDes = CommonFunc.XmlGetValue<string>(tNode, "des", string.Empty);
					data.ServerType = CommonFunc.XmlGetValue<string>(tNode, "Channel", "all");
                    data.openHeroSoul = CommonFunc.XmlGetValue(tNode, "HeroSoul", true);
                    data.openHeroArtifact = CommonFunc.XmlGetValue(tNode, "HeroArtifact", true);

                    // SupportVersion is a comma-separated list of version prefixes. For example,
                    // "1.0,1.1" keeps the row when appVersion is "1.1.5", because the second entry
                    // matches. A row with no matching prefix never enters mServerDic.
                    string supportVersions = CommonFunc.XmlGetValue<string>(tNode, "SupportVersion", string.Empty);
                    List<string> split = new List<string>();
                    CommonFunc.StringSplitListValue<string>(supportVersions, split, ',');
                    for (int i = 0; i < split.Count; ++i )
                    {
                        if (Game.Instance().appVersion.StartsWith(split[i]))
                        {
                            if (!mServerDic.ContainsKey(data.ServerID))
                                mServerDic.Add(data.ServerID, data);
                            // This is set for every matching row, including one whose duplicate ID
                            // was not added, so after the loop it points at the last matching row
                            // in document order.
                            mLastServerData = data;
                            break;
                        }
                    }
                }
			}

		    // When the last matching row is not in status 5, the loop keeps the last status-5
		    // server the dictionary yields. With no such server, the row chosen above stays.
		    if (mLastServerData == null || mLastServerData.ServerStatus != 5)
		    {
                foreach (var id in mServerDic.Values)
		        {
                    if (id.ServerStatus == 5)
                        mLastServerData = id;
		        }
		    }
		    
		    tRootElement = null;

		    // The saved server from PlayerPrefs wins over both earlier choices, but only when the
		    // parsed list contains it.
		    if (lastLoginServerID != -1)
		    {
                if (mServerDic.ContainsKey(lastLoginServerID))
		            mLastServerData = mServerDic[lastLoginServerID];
                else
                    lastLoginServerID = -1;
		    }
		    return true;
		}
		
		return false;
	}
}
