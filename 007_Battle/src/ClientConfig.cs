/*
 * Holds the client's addresses and resource version, read from a config XML text, as a single
 * shared instance. LoadClientConfig fills the fields from child elements tagged "row", and the
 * properties return them. loginNoticeURL adjusts the notice address for the current language taken
 * from DBStore.
 */
using System;
using System.Security;
using UnityEngine;
using SanGuo.DB;

public class ClientConfig
{
	public enum Layer
	{
		UILayer = (1 << 3),
	}

	/// <summary>
	/// Created with the class; the private constructor keeps it the only instance.
	/// </summary>
	public static readonly ClientConfig instance = new ClientConfig();

	/// <summary>
	/// Only these four start as empty strings; the other address fields stay null until a row is
	/// loaded.
	/// </summary>
	private ClientConfig() {
		mCurVersion = "0.0.1";
		mResAddress = string.Empty;
		mSerListAddress = string.Empty;
		mLoginNoticeURL = string.Empty;
	}

	private String mCurVersion;
	private String mResAddress;
	private String mSerListAddress;
    private String mServerRecordURL;
	private String mLoginNoticeURL;
	private String mPayNoIDAddress;
	private String mCheckNoIDAddress;
	private String mNotifyReprotAddress;
	private String mVersionCheckURL;
	private string mADRecordURL;

	public void LoadClientConfig(string xmlText)
	{
		// Null or empty text leaves every field as it was.
		if(!string.IsNullOrEmpty(xmlText))
		{
			var clientConfig = CXmlRead.GetRootElementFromText(xmlText);
			if (clientConfig != null)
			{
				foreach (SecurityElement node in clientConfig.Children)
				{
					// Each row overwrites all ten fields, so with several rows the last one wins;
					// string.Empty is passed as the fallback for each attribute.
					if (node.Tag == "row")
					{
						mCurVersion = node.XmlGetValue<string>("CurVersion", string.Empty);
						mResAddress = node.XmlGetValue<string>("ResAddress",string.Empty);
						mSerListAddress = node.XmlGetValue<string>("SerListAddress",string.Empty);
						// The RecordSerListURL attribute feeds serverRecordURL.
						mServerRecordURL = node.XmlGetValue<string>("RecordSerListURL",string.Empty);
						mLoginNoticeURL = node.XmlGetValue<string>("LoginNoticeURL",string.Empty);
						mPayNoIDAddress = node.XmlGetValue<string>("PayNoIDAddress",string.Empty);
						mCheckNoIDAddress = node.XmlGetValue<string>("CheckNoIDAddress",string.Empty);
						// The NotifyURL attribute feeds notifyReprotAddress.
						mNotifyReprotAddress = node.XmlGetValue<string>("NotifyURL", string.Empty);
						mVersionCheckURL = node.XmlGetValue<string>("VersionCheckURL", string.Empty);
						mADRecordURL = node.XmlGetValue<string>("ADRecordURL", string.Empty);
					}
				}
			}
		}

	}
	
	public string curResVersion
    {
        get
		{
			return mCurVersion;
		}
    }
	public string resAddress
	{
		get
		{
			return mResAddress;
		}
	}
	public string serListAddress
	{
		get
		{
			return mSerListAddress;
		}
	}

	public string serverRecordURL
	{
		get
		{
			return mServerRecordURL;
		}
	}

	/// <summary>
	/// Puts a language suffix in place of the file name's extension, for example "notice.html"
	/// becomes "noticeEN.html". A name with no extension (or an empty address) gets it at the end.
	/// </summary>
	public string loginNoticeURL
	{
		get
		{
			string result = mLoginNoticeURL;
			int dot = result.LastIndexOf(".");
			if(dot <= result.LastIndexOf("/")) dot = result.Length;
			if(DBStore.instance.GetCurLanguage()==39) //越南语 大概规则是在后缀名前加 VT.html
			{ 
				result=result.Substring(0,dot);
				result+="VT.html";
			}
			if(DBStore.instance.GetCurLanguage()==36) //泰文 大概规则是在后缀名前加 TA.html
			{ 
				// The substring is taken from mLoginNoticeURL, which result still equals here, since at
				// most one language code matches.
				result=mLoginNoticeURL.Substring(0,dot);
				result+="TA.html";
			}
			if(DBStore.instance.GetCurLanguage()==10)//英文 大概规则是在后缀名前加 EN.html
			{ 
				result=mLoginNoticeURL.Substring(0,dot);
				result+="EN.html";
			}
			// Any other language code returns the stored address unchanged.
			return result;
				
		}
	}
	public string payNoIDAddress
	{
		get
		{
			return mPayNoIDAddress;
		}
	}
	public string checkNoIDAddress
	{
		get
		{
			return mCheckNoIDAddress;
		}
	}
	public string notifyReprotAddress
	{
		get
		{
			return mNotifyReprotAddress;
		}
	}
	public string versionCheckURL
	{
		get
		{
			return mVersionCheckURL;
		}
	}


    public string adRecordURL
    {
        get
        {
            return mADRecordURL;
        }
    }
}
