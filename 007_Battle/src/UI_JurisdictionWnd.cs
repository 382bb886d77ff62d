/*
 * Toggle panel for guild permissions. SetJurisdictionData shows one on or off sprite per button
 * and opens the panel. Each click flips one entry in the list kept by the panel. Closing sends the
 * whole list to the server.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Patterns;

public class UI_JurisdictionWnd : MonoBehaviour {
	public GameObject[] btnS;
	public GameObject closeBtn;
	private List<bool> blList;
	// Use this for initialization
	private void Start () {
		for(int i = 0; i < btnS.Length; i++)
		{
			UIEventListener.Get(btnS[i]).onClick = MSGSet;
		}
		UIEventListener.Get(closeBtn).onClick = MSGClose;
	}
	// Update is called once per frame
	private void Update () {
	
	}

	public void SetJurisdictionData(List<bool> bls)
	{
		// The list given must have at least as many entries as there are buttons, since entry i
		// sets the sprite of button i.
		blList = PublicFunction.Clone(bls);
		for(int i = 0; i < btnS.Length; i++)
		{
			UISprite us = PublicFunction.GetComponentByLocalPath<UISprite>(btnS[i],"Sprite");
			if(blList[i])
			{
				us.spriteName = "SG_UI_AIngame_Info_open";
			}
			else
			{
				us.spriteName = "SG_UI_AIngame_Info_close";
			}
		}
		gameObject.SetActive(true);
        Game.Instance().PushKeyPressedCallBack(() =>
        {
            MSGClose(null);
        });
	}

    /// <summary>
    /// The button's GameObject name is read as a 1-based index, so a button named 3 flips entry 2.
    /// </summary>
    private void MSGSet(GameObject go)
	{
		int index = 0;
		int.TryParse(go.name, out index);
		UISprite us = PublicFunction.GetComponentByLocalPath<UISprite>(go,"Sprite");
		if(blList[index - 1])
		{
			us.spriteName = "SG_UI_AIngame_Info_close";
			blList[index - 1] = false;
		}
		else
		{
			us.spriteName = "SG_UI_AIngame_Info_open";
			blList[index - 1] = true;
		}
	}

    private void MSGClose(GameObject go)
    {
        GuildProxy gp = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        // The full list is sent together with the guild's current auto-agree value from the lobby
        // info, and then the back-key callback pushed in SetJurisdictionData is popped.
        gp.SenReqGuildLeaderOP(0, NGLeaderOP.LOP_JURISDICTION, null,(byte)gp.lobbyGuildInfo.serverInfo.autoAgree,0, blList);
        gameObject.SetActive(false);
        Game.Instance().PopKeyPressedCallBack();
    }
}
