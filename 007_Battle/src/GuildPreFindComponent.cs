/*
 * Fills the guild list grid either with the proxy's cached recommended list or with search
 * results. Both show methods destroy the grid's current rows and then clone the given row template
 * once per guild summary. The template is kept in rankItem, and OnClickFindBtn passes the stored
 * one back to ShowProList. For that reason one of the show methods must run before an empty search
 * can rebuild the list. A non-empty search only sends a request and leaves the grid unchanged
 * here.
 */
using SanGuo.Protocol;
using CALNEREN.Patterns;
using UnityEngine;

public class GuildPreFindComponent : MonoBehaviour
{
    /// <summary>
    /// The input find name.
    /// </summary>
    public UIInput inputFindName;

    /// <summary>
    /// The find BTN.
    /// </summary>
    public UIButton findBtn;

    /// <summary>
    /// The guild list grid.
    /// </summary>
    public UIGrid guildListGrid;

    /// <summary>
    /// The rank item.
    /// </summary>
    private GameObject rankItem;
    public bool hasShow;
	// Use this for initialization
	public void Start () {
            UIEventListener.Get(findBtn.gameObject).onClick = OnClickFindBtn;
            if (inputFindName!= null)
            {
                inputFindName.keyboardType = UIInput.KeyboardType.Default;
            }
	}

public void ShowProList(NGAckProLeagueList msg,GameObject rankItem)
{
        this.rankItem = rankItem;
        BetterList<Transform> childList=guildListGrid.GetChildList();
        foreach (var child in childList)
        {
            // Unparenting first matters because Destroy takes effect at the end of the frame.
            // Without it, the Reposition below would still lay out the dying rows.
            child.parent = null;
            Destroy(child.gameObject);
        }
        guildListGrid.Reposition();

        // Active guilds are listed first, then new ones, in one grid.
        foreach (var leagueSummary in msg.activeList)
        {
            GameObject go = NGUITools.AddChild(guildListGrid.gameObject, rankItem);
            NGUITools.SetActive(go, true);
            go.GetComponent<GuildPreRankItemComponent>().Show(leagueSummary, false);
        }
        foreach (var leagueSummary in msg.newList)
        {
            GameObject go = NGUITools.AddChild(guildListGrid.gameObject, rankItem);
            NGUITools.SetActive(go, true);
            go.GetComponent<GuildPreRankItemComponent>().Show(leagueSummary, false);
        }

        guildListGrid.Reposition();
}

    public void ShowFindList(NGAckFindLeague msg, GameObject rankItem)
    {
        this.rankItem = rankItem;
        BetterList<Transform> childList = guildListGrid.GetChildList();
        foreach (var child in childList)
        {
            child.parent = null;
            Destroy(child.gameObject);
        }
        guildListGrid.Reposition();

        foreach (var leagueSummary in msg.leagueList)
        {
            GameObject go = NGUITools.AddChild(guildListGrid.gameObject, rankItem);
            NGUITools.SetActive(go, true);
            go.GetComponent<GuildPreRankItemComponent>().Show(leagueSummary, false);
        }

        guildListGrid.Reposition();
    }

    public void OnClickFindBtn(GameObject go)
    {
        GuildProxy guildProxy = (GuildProxy)Facade.Instance.RetrieveProxy(GuildProxy.NAME);
        // Removes every space, not only leading and trailing ones; for example "a b" becomes "ab".
        // The cleaned text is also written back to the input box.
        inputFindName.value=inputFindName.value.Replace(" ",string.Empty);
        if (string.IsNullOrEmpty(inputFindName.value))
        {
            if (guildProxy.proGuildList != null)
            {
                ShowProList(guildProxy.proGuildList,rankItem);
            }
            else
            {
                // With an empty search and no cached list, a localized message is shown instead
                // and the grid is left unchanged.
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("GuildCreateUI0032"));
            }
        }
        else
        {
            guildProxy.SendReqFindGuild(inputFindName.value);
        }
    }

}
