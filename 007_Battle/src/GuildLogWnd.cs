/*
 * Shows a guild's activity log as one scrolling list. SetLogData turns a dictionary of log lists
 * into a flat row list: one date header row per key, followed by one entry row per log with its
 * name, time and localized text. ShowGuildLog then hands the row count to the wrap content, which
 * calls InitHeroData for each visible row index into that list. For this reason logList must be
 * rebuilt before wrap.Reset runs. A click on the background or the back key closes the window, and
 * a click on an entry's text can open a tip for the id in a link.
 */
using System;
using SanGuo.DB;
using System.Collections.Generic;
using CALNEREN.Patterns;
using UnityEngine;

/// <summary>
/// Guild Log Controller.
/// </summary>
public class GuildLogWnd : MonoBehaviour
{
    /// <summary>
    /// The wrap.
    /// </summary>
    public PUIWrapContent wrap;

    /// <summary>
    /// The number of each type.
    /// </summary>
    protected int EachTypeNum;

    /// <summary>
    /// The each type spacing.
    /// </summary>
    protected int EachTypeSpacing;

    /// <summary>
    /// The log list.
    /// </summary>
    private List<LogData> logList;

    /// <summary>
    /// The BG.
    /// </summary>
    public GameObject BG;

    private GuildProxy guildProxy;

	/// <summary>
	/// Row model: type 1 is a date header, whose name holds the formatted date and whose time and
	/// content stay unset; type 2 is a log entry with all four fields filled.
	/// </summary>
	struct LogData
	{
		public string name;
		public int type;
		public string content;
		public string time;	
	}

	// Use this for initialization
	void Start () {
        UIEventListener.Get(BG).onClick=MSGClose;
	}

	void OnEnable () {
        // Pushes a back-key handler once per enable; MSGClose pops it, so every close must go
        // through MSGClose to keep the handler stack balanced.
        Game.Instance().PushKeyPressedCallBack(delegate() { MSGClose(null); });
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    /// <summary>
    /// MSGs the close.
    /// </summary>
    /// <param name="go">Go.</param>
    private void MSGClose(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700007);
        gameObject.SetActive(false);
        Game.Instance().PopKeyPressedCallBack();
    }

    /// <summary>
    /// Sets the log data.
    /// </summary>
    /// <param name="data">Data.</param>
    public void SetLogData(Dictionary<string, List<GuildProxy.LeagueLog>> data)
    {
        // Fetched before the loop because SetLogText's case 15 reads guildProxy.guildMemberPages
        // to turn a uid into a member name.
        guildProxy = (GuildProxy)Facade.Instance.RetrieveProxy(GuildProxy.NAME);

		// Activating first fires OnEnable, which pushes the back-key handler that MSGClose later
		// pops.
		gameObject.SetActive(true);

		// A new list is built on every call, so rows never carry over from an earlier call.
		logList=new List<LogData>();
		// Rows follow the dictionary's enumeration order. For example, two keys holding 3 and 2
		// logs give 1+3+1+2 = 7 rows.
		foreach(KeyValuePair<string,List<GuildProxy.LeagueLog>> keyValue in data){
			LogData temp=new LogData();
		    temp.type=1;
            // An empty group still adds a header row, but its name stays unset.
            if (keyValue.Value.Count != 0)
	        {
                // The date comes from the group's first log only. Month 5 and day 12 become "5",
                // word 12, "12", word 13, wrapped in bold colour markup.
                DateTime dataTime = CommonDefine.SeverTimeCDate(keyValue.Value[0].ctime);
                temp.name = string.Format("[b][4F392C]{0}{1}{2}{3}[-]", dataTime.Month, Game.GetLanguageByKey("AdditionalWord12"), dataTime.Day, Game.GetLanguageByKey("AdditionalWord13"));
	        }
		    logList.Add(temp);
		    for (int i = 0; i < keyValue.Value.Count; i++)
		    {
		        LogData log = new LogData();
		        log.name = keyValue.Value[i].name;
		        log.type = 2;
		        log.time = SetLogTime(keyValue.Value[i]);
		        log.content = SetLogText(keyValue.Value[i]);
		        logList.Add(log);
		    }
		}
        ShowGuildLog(logList);
    }

    /// <summary>  
    /// Sets the log text.  
    /// </summary>  
    /// <returns>The log text.</returns>  
    /// <param name="data">Data.</param>  
    private string SetLogText(GuildProxy.LeagueLog data)
    {
		string logText = string.Empty;
        string url = string.Empty;
		GuildLog log=DBStore.instance.getGuildLog((int)data.type);

        // Each case uses the guild log table entry for data.type as the language template and
        // fills it from params1–params3. A type outside 1–15 returns an empty string.
        switch (data.type)
        {
            case 1:
                logText = Game.GetLanguageByKey(DBStore.instance.getGuildLog((int)data.type).Language);
                break;
            case 2:
                logText = Game.GetLanguageByKey(DBStore.instance.getGuildLog((int)data.type).Language);
                break;
            case 3:
                logText = Game.GetLanguageByKey(DBStore.instance.getGuildLog((int)data.type).Language, data.params1);
                break;
            case 4:
                logText = Game.GetLanguageByKey(DBStore.instance.getGuildLog((int)data.type).Language, data.params1);
                break;
            case 5:
                // Here params1 is a member position id, which is turned into its localized
                // position name before it is inserted.
                var officer = Game.GetLanguageByKey(DBStore.instance.getGuildMember((int)data.params1).PositionName);
                logText = Game.GetLanguageByKey(DBStore.instance.getGuildLog((int)data.type).Language, officer);
                break;
            case 6:
                logText = Game.GetLanguageByKey(DBStore.instance.getGuildLog((int)data.type).Language, data.params1);
                break;
            case 7:
                logText = Game.GetLanguageByKey(DBStore.instance.getGuildLog((int)data.type).Language, data.params1);
                break;
            case 8:
                logText = Game.GetLanguageByKey(DBStore.instance.getGuildLog((int)data.type).Language, data.params1);
                break;
            case 9:
                logText = Game.GetLanguageByKey(DBStore.instance.getGuildLog((int)data.type).Language, data.params1);
                break;
            case 10:
                logText = Game.GetLanguageByKey(DBStore.instance.getGuildLog((int)data.type).Language);
                break;
            case 11:
                // In this case params1 is a chapter id, params2 an item id and params3 goes in as
                // the third argument. If the item is not in the table, the text stays empty.
                Item item1 = DBStore.instance.getItem((int)data.params2);
                if (item1 != null)
                {
                    url = string.Format("[url={0}]{1}", (int)data.params2, Game.GetLanguageByKey(item1.ItemName));
                    logText = Game.GetLanguageByKey(DBStore.instance.getGuildLog((int)data.type).Language,
                                                    Game.GetLanguageByKey(DBStore.instance.getGuildChapter((int)data.params1).Name),
                                                    Game.GetLanguageByKey(item1.ItemName), data.params3);
                }
                break;
            case 12:
                // In this case params1 is the item id and params2 the second argument. If the item
                // is not in the table, the text stays empty.
                Item item2 = DBStore.instance.getItem((int)data.params1);
                if (item2 != null)
                {
                    url = string.Format("[url={0}]{1}", (int)data.params1, Game.GetLanguageByKey(item2.ItemName));
                    logText = Game.GetLanguageByKey(DBStore.instance.getGuildLog((int)data.type).Language, Game.GetLanguageByKey(item2.ItemName), data.params2);
                }
                break;
            case 13:
                logText = Game.GetLanguageByKey(DBStore.instance.getGuildLog((int)data.type).Language);
                break;
            case 14:
                // In this case params1 is a kick-reason id, whose localized text fills the
                // template.
                logText = Game.GetLanguageByKey(DBStore.instance.getGuildLog((int)data.type).Language,Game.GetLanguageByKey(DBStore.instance.getKickOutReason((int)data.params1).Language));
                break;
            case 15:
                Item item3 = DBStore.instance.getItem((int)data.params1);
                // The member is shown by numeric id unless a uid match turns up in the member
                // pages already loaded in the proxy. If more than one entry matches, the last one
                // wins.
                string name = data.params3.ToString();
                for (int i = 0; i < guildProxy.guildMemberPages.data.Count; i++)
                {
                    if (guildProxy.guildMemberPages.data[i].serverInfo.uid == (int)data.params3)
                    {
                        name = guildProxy.guildMemberPages.data[i].serverInfo.name;
                    }
                }
                if (item3 != null)
                {
                    url = string.Format("[url={0}]{1}", (int)data.params2, Game.GetLanguageByKey(item3.ItemName));
                    logText = Game.GetLanguageByKey(DBStore.instance.getGuildLog((int)data.type).Language, data.params2, Game.GetLanguageByKey(item3.ItemName), name);
                }
                break;
		}
        return logText;
    }

	/// <summary>
	/// Sets the log time.
	/// </summary>
	/// <returns>The log time.</returns>
	/// <param name="data">Data.</param>
	private string SetLogTime(GuildProxy.LeagueLog data)
	{
		string time=string.Empty;
        // Server time is shown as a 24-hour clock, for example 14:05; the date already appears in
        // the group's header row.
        time = CommonDefine.SeverTimeCDate(data.ctime).ToString("HH:mm");
		return time;
	}

    /// <summary>
    /// MSGs the label.
    /// </summary>
    /// <param name="go">Go.</param>
    private void MSGLabel(GameObject go)
    {
        UILabel temp=go.GetComponent<UILabel>();
		if(temp!=null){
			// Finds the link under the point where the UI camera was last hit, so the tip matches
			// the word that was clicked.
			String url=temp.GetUrlAtPosition(UICamera.lastHit.point) ;

			if (!CommonDefine.StringNull(url))
			{
			    var id=0;
			    // If the link text is not a number, TryParse leaves id at 0, and that 0 is still
			    // passed to OpenTipById.
			    int.TryParse(url, out id);
				VIPProxy vip=(VIPProxy)Facade.Instance.RetrieveProxy(VIPProxy.NAME);
				if(vip!=null){
					Game.GetAudioManager().PlayUIAudio(1001);
					vip.OpenTipById(id);
				}
			}
		}
    }

    /// <summary>
    /// Shows the guild log.
    /// </summary>
    /// <param name="info">Info.</param>
    private void ShowGuildLog(List<LogData> info)
    {
        wrap.maxNum = info.Count;
        wrap.first = 0f;//滚动到第一个                  
        wrap.updateItemCallback = InitHeroData;
        wrap.Reset();

        // Scrolling is turned off below 15 rows and on at 15 or more; the row count includes
        // header rows.
        if (wrap.maxNum < 15 )
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    /// <summary>
    /// Inits the hero data.
    /// </summary>
    /// <param name="item">Item.</param>
    /// <param name="index">Index.</param>
    private void InitHeroData(GameObject item, int index)
    {
        // The wrap reuses pooled items, so every label, position and visibility below must be set
        // again on each call, or values from another row would remain.
        item.name = index.ToString();
        Transform myTransform = item.GetComponent<Transform>();
        var info = logList[index];

        GameObject timeObj = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Time").gameObject;
        GameObject nameObj = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Name").gameObject;
        GameObject dayObj = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Day").gameObject;
        GameObject contentObj = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Content").gameObject;
        GameObject bg = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "BG").gameObject;
        // Content moves further left when the row has no name.
        if (CommonDefine.StringNull(info.name))
        {
            contentObj.transform.localPosition = new Vector3(-186f, 0, 0);
        }
        else
        {
            contentObj.transform.localPosition = new Vector3(-108f, 0, 0);
        }

        // Background shows on even indices only (0, 2, 4…), which gives alternating row stripes.
        if (index % 2 != 0)
        {
            bg.gameObject.SetActive(false);
        }
        else
        {
            
            bg.gameObject.SetActive(true);
        }
        // A header row shows only the Day label. An entry row shows Time, Name and Content and
        // hides Day.
        if (info.type == 1)
        {
            dayObj.GetComponent<UILabel>().text = info.name;
            timeObj.gameObject.SetActive(false);
            nameObj.gameObject.SetActive(false);
            contentObj.gameObject.SetActive(false);
            dayObj.gameObject.SetActive(true);
        }
        else
        {
            timeObj.GetComponent<UILabel>().text = info.time;
            nameObj.GetComponent<UILabel>().text = info.name;
            contentObj.GetComponent<UILabel>().text = info.content;
            timeObj.gameObject.SetActive(true);
            nameObj.gameObject.SetActive(true);
            contentObj.gameObject.SetActive(true);
            dayObj.gameObject.SetActive(false);
        }
        // Assigning with = replaces any earlier handler, so reusing an item never stacks click
        // callbacks.
        UIEventListener.Get(contentObj).onClick = MSGLabel;
    }
}
