/*
 * Builds a paged list of guild members from GuildProxy.GuildMemberInfo pages in an NGUI grid,
 * leaving out members flagged colonel. Page 0 clears the list, and later pages are appended after
 * the old "next" row is removed. A new next row is added while more pages remain, and clicking it
 * asks GuildProxy for the following page. This window changes only when the data setter is called
 * again. Every row it creates, the next row included, is tracked in uiList so that a page-0 reset
 * can destroy them.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Patterns;

public class GuildTemPoraryColonelWnd : MonoBehaviour 
{
    public GuildTemPoraryColonelItem item;
    public UIGrid colonelGrid;
    public Transform nextItem;
    public GameObject close;
    private uint curPage = 0;
    private GameObject rankNextPage = null;
    private uint curServerPage = 0;
    /// <summary>
    /// Holds the rows this window created, so that CloseGridItem knows what to destroy.
    /// </summary>
    private List<GameObject> uiList = new List<GameObject>();

    // Use this for initialization
    void Start () 
    {
        UIEventListener.Get(close).onClick = MSGClose;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetGuildTemPoraryColonelData(GuildProxy.GuildMemberInfo guildMemberPages)
    {
        curServerPage = guildMemberPages.totalPage;
        curPage = guildMemberPages.page;

        if (guildMemberPages.page == 0)
        {
            CloseGridItem();
        }

        if (rankNextPage != null)
        {
            uiList.Remove(rankNextPage);
            colonelGrid.RemoveChild(rankNextPage.transform);
            NGUITools.SetActive(rankNextPage, false);
            UnityEngine.GameObject.Destroy(rankNextPage);
            colonelGrid.Reposition();
            rankNextPage = null;
        }

        for (int i = 0; i < guildMemberPages.data.Count; i++)
        {
            if (guildMemberPages.data[i].colonel)
            {
                continue;
            }
            GameObject g = Instantiate(item.gameObject) as GameObject;
            g.transform.parent = colonelGrid.transform;
            // Setting transform.parent keeps the world transform, so the local scale is reset to
            // one under the grid.
            g.transform.localScale = Vector3.one;
            g.GetComponent<GuildTemPoraryColonelItem>().SetTemPoraryColonelItem(guildMemberPages.data[i]);
            uiList.Add(g);
        }

        // Pages are zero-based: with totalPage 3, pages 0 and 1 add the next row (3 > 1, 3 > 2),
        // and page 2 does not.
        if (guildMemberPages.totalPage > (guildMemberPages.page + 1))
        {
            GameObject lobbyCreateNext = NGUITools.AddChild(colonelGrid.gameObject, nextItem.gameObject);
            NGUITools.SetActive(lobbyCreateNext, true);
            UIEventListener.Get(lobbyCreateNext).onClick = ShowNextPage;
            rankNextPage = lobbyCreateNext;
            uiList.Add(rankNextPage);
        }

        colonelGrid.Reposition();
    }

    public void ShowNextPage(UnityEngine.GameObject go)
    {
        Debug.Log("ShowNextPage");
        // curServerPage is unsigned, so when it is 0 the subtraction wraps to uint.MaxValue and
        // the test passes.
        if (curPage < (curServerPage - 1))
        {
            GuildProxy lp = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
            lp.SendReqGuildMemberList(curPage + 1);
        }
    }

    // 关闭按钮
    void MSGClose(UnityEngine.GameObject go)
    {
        gameObject.SetActive(false);
    }

    // 销毁List
    private void CloseGridItem()
    {
        for (int i = 0; i < uiList.Count; i++)
        {
            GameObject.Destroy(uiList[i].gameObject);
        }
        uiList.Clear();
    }
}
