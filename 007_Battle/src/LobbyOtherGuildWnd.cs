/*
 * Lists guild summaries from an NGAckLeagueList reply in an NGUI grid, page by page. Page 0
 * removes every current grid child, and other pages append after the old next row is destroyed. A
 * new next row is added while pages remain, and clicking it asks GuildProxy for the following
 * guild-list page.
 */
using UnityEngine;
using CALNEREN.Patterns;

public class LobbyOtherGuildWnd : MonoBehaviour 
{
    public LobbyOtherGuildItem item;
    public UIGrid guildGrid;
    public Transform nextItem;
    private uint curPage = 0;
    private uint curServerPage = 0;
    private GameObject rankNextPage = null;

	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// 显示公会列表
    /// </summary>
    /// <param name="guildInfo"></param>
    public void ShowOtherGuild(SanGuo.Protocol.NGAckLeagueList guildInfo)
    {
        curServerPage = guildInfo.totalPage;
        curPage = guildInfo.page;

        if (guildInfo.page == 0)
        {
            CloseGridItem();
        }

        if (rankNextPage != null)
        {
            guildGrid.RemoveChild(rankNextPage.transform);
            NGUITools.SetActive(rankNextPage, false);
            UnityEngine.GameObject.Destroy(rankNextPage);
            guildGrid.Reposition();
            rankNextPage = null;
        }

        for (int i = 0; i < guildInfo.leagueList.Count; i++)
        {
            GameObject g = Instantiate(item.gameObject) as GameObject;
            g.transform.parent = guildGrid.transform;
            g.transform.localScale = Vector3.one;
            NGUITools.SetActive(g, true);
            // The guild id is passed as the grid's index argument for this row.
            guildGrid.AddChild(g.transform, (int)guildInfo.leagueList[i].id);
            g.GetComponent<LobbyOtherGuildItem>().SetOtherGuildData(guildInfo.leagueList[i]);
        }

        if (guildInfo.totalPage > (guildInfo.page + 1))
        {
            GameObject lobbyCreateNext = NGUITools.AddChild(guildGrid.gameObject, nextItem.gameObject);
            NGUITools.SetActive(lobbyCreateNext, true);
            UIEventListener.Get(lobbyCreateNext).onClick = ShowNextPage;
            rankNextPage = lobbyCreateNext;
        }

        guildGrid.Reposition();
    }

    /// <summary>
    /// 显示更多公会
    /// </summary>
    /// <param name="go"></param>
    public void ShowNextPage(UnityEngine.GameObject go)
    {
        Debug.Log("ShowNextPage");
        // curServerPage is unsigned; at 0, curServerPage - 1 wraps to uint.MaxValue and the check
        // passes.
        if (curPage < (curServerPage - 1))
        {
            GuildProxy lp = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
            lp.SendReqGuildList(curPage + 1);
        }
    }

    // 销毁List
    private void CloseGridItem()
    {
        // Unlike the member windows, this clears every child of the grid, next row included,
        // rather than a tracked list. Each child is detached first so the grid stops counting it
        // before Destroy takes effect at the end of the frame.
        BetterList<Transform> del = guildGrid.GetChildList();
        foreach(var v in del)
        {
            guildGrid.RemoveChild(v);
            v.parent = null;
            GameObject.Destroy(v.gameObject);
        }
    }
}
