using System;
using CALNEREN.Patterns;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Guild Pre Corpsmember Controller.
/// </summary>
public class GuildPreCorpsmemberWnd : MonoBehaviour
{
    /// <summary>
    /// The corpsmember item.
    /// </summary>
    public GuildPreCorpsmemberItem corpsmemberItem;

    /// <summary>
    /// The cick WND.
    /// </summary>
    public GuildPreCickWnd cickWnd;

    /// <summary>
    /// The corpsmember grid.
    /// </summary>
    public UIGrid corpsmemberGrid;

    /// <summary>
    /// The next item.
    /// </summary>
    public Transform nextItem;

    /// <summary>
    /// Zero-based page index of the last page received; curServerPage is the total page count.
    /// </summary>
    private uint curPage;

	private GameObject rankNextPage;
    private uint curServerPage; 
    /// <summary>
    /// The ui list.
    /// </summary>
    private List<GameObject> uiList=new List<GameObject>();

    /// <summary>
    /// The uid.
    /// </summary>
    private int uid;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Sets the guild pre corpsmember data.
    /// </summary>
    /// <param name="guildMemberPages">Guild member pages.</param>
    public void SetGuildPreCorpsmemberData(GuildProxy.GuildMemberInfo guildMemberPages)
    {
        // Page 0 means a fresh list, so old rows are cleared; later pages are appended.
        if (guildMemberPages.page == 0)
        {
            CloseGridItem();
        }
        curServerPage = guildMemberPages.totalPage;
        curPage = guildMemberPages.page;
        // The old "next page" row is removed so the new page's rows come before a new one placed
        // at the end.
        if (rankNextPage != null)
        {
            uiList.Remove(rankNextPage);
            corpsmemberGrid.RemoveChild(rankNextPage.transform);
            NGUITools.SetActive(rankNextPage, false);
            GameObject.Destroy (rankNextPage);
            corpsmemberGrid.Reposition ();
            rankNextPage = null;
        }

        for (int i = 0; i < guildMemberPages.data.Count; i++)
        {
            GameObject member = GameObject.Instantiate(corpsmemberItem.gameObject) as GameObject;
            member.transform.parent = corpsmemberGrid.transform;
            member.transform.localScale = Vector3.one;
            member.GetComponent<GuildPreCorpsmemberItem>().SetNewApprovalItem(guildMemberPages.data[i]);
            GuildProxy guildProxy = (GuildProxy)Facade.Instance.RetrieveProxy(GuildProxy.NAME);
            // Only colonel or tleader get the kick handler, so other members' taps do nothing.
            if (guildProxy.lobbyGuildInfo.colonel || guildProxy.lobbyGuildInfo.tleader)
                UIEventListener.Get(member.gameObject).onClick = MSGKick;

            uiList.Add(member);
        }

        // Example: totalPage 3 and page 1 leaves page 2 to load, so the "next" row is added.
        if (guildMemberPages.totalPage > guildMemberPages.page + 1)
        {
            GameObject go = NGUITools.AddChild(corpsmemberGrid.gameObject, nextItem.gameObject);
            NGUITools.SetActive(go, true);

			rankNextPage = go;
            UIEventListener.Get(go).onClick=ShowNextPage;
            uiList.Add(go);
        }
        
        corpsmemberGrid.repositionNow = true;
    }

    /// <summary>
    /// Shows the next page.
    /// </summary>
    /// <param name="go">Go.</param>
    public void ShowNextPage(GameObject go)
    {
        Debug.Log("ShowNextPage");
        // Same bound as the "next" row check, so a stale tap past the last page sends no request.
        if (curPage < curServerPage - 1)
        {
            GuildProxy guildProxy = (GuildProxy)Facade.Instance.RetrieveProxy(GuildProxy.NAME);
            guildProxy.SendReqGuildMemberList(curPage + 1);
        }
    }

    /// <summary>
    /// Closes the grid item.
    /// </summary>
    private void CloseGridItem()
    {
        for (int i = 0; i < uiList.Count; i++)
        {
            UnityEngine.Object.Destroy(uiList[i].gameObject);
        }
        uiList.Clear();
    }

    /// <summary>
    /// MSGs the kick.
    /// </summary>
    /// <param name="go">Go.</param>
    private void MSGKick(GameObject go)
    {
        uid = (int)go.GetComponent<GuildPreCorpsmemberItem>().uid;
        cickWnd.ShowCickWnd((int)go.GetComponent<GuildPreCorpsmemberItem>().official);
        // The buttons are rebound on every open so confirm always uses the uid stored just above.
        UIEventListener.Get(cickWnd.confirmBtn).onClick = MSGKickConfirm;
        UIEventListener.Get(cickWnd.cancelBtn).onClick = CloseCickWnd;
    }

    /// <summary>
    /// MSGs the kick confirm.
    /// </summary>
    /// <param name="go">Go.</param>
    private void MSGKickConfirm(GameObject go)
    {
        GuildProxy guildProxy = (GuildProxy)Facade.Instance.RetrieveProxy(GuildProxy.NAME);
        // Op code 3 is sent to the leader operation; the confirm window stays open here and is not
        // closed by this call.
        guildProxy.SenReqGuildLeaderOP((uint)uid, 3, null, 0, 0, null);
    }

    /// <summary>
    /// Closes the cick wnd.
    /// </summary>
    /// <param name="go">Go.</param>
    private void CloseCickWnd(GameObject go)
    {
        cickWnd.gameObject.SetActive(false);
    }
}
