/*
 * Shows a paged list of guild members as GuildTransferColonelItem rows in an NGUI grid, leaving
 * out those flagged colonel. Page 0 destroys all tracked rows first. Each later page removes the
 * old "next" row, appends its members and adds a new next row while pages remain. Clicking the
 * next row asks GuildProxy for the following member-list page. The list grows only when
 * SetGuildTransferColoneData is called again.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Patterns;

public class GuildTransferColonelWnd : MonoBehaviour 
{
    public GuildTransferColonelItem item;
    public UIGrid TransferGrid;
    public Transform nextItem;
    public GameObject close;
    private uint curPage = 0;
    private GameObject rankNextPage = null;
    private uint curServerPage = 0;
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

    public void SetGuildTransferColoneData(GuildProxy.GuildMemberInfo transfer)
    {
        curServerPage = transfer.totalPage;
        curPage = transfer.page;

        // Only page 0 clears the grid; any other page is appended, so a repeated nonzero page adds
        // its rows again.
        if (transfer.page == 0)
        {
            CloseGridItem();
        }

        if (rankNextPage != null)
        {
            uiList.Remove(rankNextPage);
            TransferGrid.RemoveChild(rankNextPage.transform);
            NGUITools.SetActive(rankNextPage, false);
            UnityEngine.GameObject.Destroy(rankNextPage);
            TransferGrid.Reposition();
            rankNextPage = null;
        }
        for (int i = 0; i < transfer.data.Count; i++)
        {
            if (transfer.data[i].colonel)
            {
                continue;
            }
            GameObject g = Instantiate(item.gameObject) as GameObject;
            g.transform.parent = TransferGrid.transform;
            g.transform.localScale = Vector3.one;
            // Rows keep the template's active state until SetTransferColonelItem activates each
            // one.
            g.GetComponent<GuildTransferColonelItem>().SetTransferColonelItem(transfer.data[i]);
            uiList.Add(g);
        }

        // Example: with totalPage 2, page 0 gives 2 > 1, so a next row is added; page 1 gives 2 >
        // 2, which is false.
        if (transfer.totalPage > (transfer.page + 1))
        {
            GameObject lobbyCreateNext = NGUITools.AddChild(TransferGrid.gameObject, nextItem.gameObject);
            NGUITools.SetActive(lobbyCreateNext, true);
            UIEventListener.Get(lobbyCreateNext).onClick = ShowNextPage;
            rankNextPage = lobbyCreateNext;
            uiList.Add(rankNextPage);
        }

        TransferGrid.Reposition();
    }

    public void ShowNextPage(UnityEngine.GameObject go)
    {
        Debug.Log("ShowNextPage");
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
