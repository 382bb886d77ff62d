/*
 * Window that, when opened, looks up the TopArenaEndWndComponent on its root and, only if it is
 * found, has it show the league end view and makes the root visible.
 */
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;

public class TopArenaEndWnd  :BaseWnd
{
	public static string NAME = "TopArenaEndWnd";
	
    public TopArenaEndWndComponent mLeagueEndTypeComp;
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mLeagueEndTypeComp = WndRootGameobject.GetComponent<TopArenaEndWndComponent>();
        if (mLeagueEndTypeComp != null)
        {
            mLeagueEndTypeComp.ShowLeagueEnd();
            WndRootGameobject.SetActive(true);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
    
   
	public TopArenaEndWnd() : base(NAME)
	{
	}
}
