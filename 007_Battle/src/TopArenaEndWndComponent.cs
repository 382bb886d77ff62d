/*
 * Shows the end-of-match result screen. ShowLeagueEnd picks a night or day backdrop by comparing
 * the Rising records with the server remaining time, stretches it over the UI root, then plays the
 * win or lose sequence and sounds chosen by TopArenaProxy.TopArenaISWin, and resets that flag.
 * Each result coroutine reveals a sprite and then a label 0.3 s apart, and then calls AnimEnd.
 * AnimEnd fills the reward slots from the PVEProxy battle result and, 0.2 s later, hooks the
 * background click. That click closes the window and opens the lottery window when a stamina
 * reward is pending.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Patterns;
using SanGuo.DB;

public class TopArenaEndWndComponent : MonoBehaviour {

    private GameObject titleObj;
    public GameObject bg;
    public GameObject[] reultS;
    public GameObject tips;
    public UITexture night;
    public UITexture day;

    public GameObject winWnd;
    public GameObject loseWnd;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//显示标榜结束
    public void ShowLeagueEnd() {

		if (titleObj == null) {
            int mapType = 1;
            // The dictionary values are copied into a list so they can be walked by index.
            List<Rising> records = new List<Rising>(DBStore.instance.RisingDic().Values);
            int remainTime=0;
            remainTime = Game.GetTimeManager().serverRemainTime();
				
			// Every record whose Time is below the remaining time overwrites mapType, so the last
			// such record in list order wins. For example, with remainTime 500 and records (Time
			// 100, State 2) then (Time 300, State 1), mapType ends as 1. With no match it stays 1,
			// the night backdrop.
			for (int i = 0; i < records.Count; i++) {
				if (remainTime > records[i].Time) {
					mapType = records[i].State;
				}
			}
			// The rect starts at minus half the root size, so the texture covers the whole root
			// centred on its origin. A 1280x720 root gives a rect at (-640,-360) sized 1280x720.
			Vector2 size=Game.GetUIManager().GetUIRootSize();  
            if (mapType == 1) {
				night.gameObject.SetActive(true);
				day.gameObject.SetActive(false);
				night.SetRect(-size.x/2, -size.y/2, size.x, size.y);
			}
			if (mapType == 2) {
				night.gameObject.SetActive(false);
				day.gameObject.SetActive(day);
				day.SetRect(-size.x/2, -size.y/2, size.x, size.y);
			}
            // 1 means win and 2 means lose. Any other value shows neither panel and plays no
            // sound.
            if (TopArenaProxy.TopArenaISWin == 1)
            {
                ShowWin();
				Game.GetAudioManager().PlayUIAudio(1009);
				Game.GetAudioManager().PlayUIAudio(700003);
            }
            else if(TopArenaProxy.TopArenaISWin == 2)
            {
                ShowLose();
				Game.GetAudioManager().PlayUIAudio(1011);
				Game.GetAudioManager().PlayUIAudio(700006);
            }
            // The flag is cleared here and again on close, so a stale result is not replayed.
            TopArenaProxy.TopArenaISWin = 0;

		}
    }

    //加载赢取动画
    void ShowWin()
    {
        winWnd.SetActive(true);
        StartCoroutine(_playWinAnim(0.3f));
    }

    /// <summary>
    /// Shows the Sprite child after delayTime and the Label child 0.3 s later, then hands over to
    /// AnimEnd. With the 0.3 passed in, the whole sequence takes 0.6 s.
    /// </summary>
    IEnumerator _playWinAnim(float delayTime)
    {
        yield return new WaitForSeconds(delayTime);
        UISprite spr = PublicFunction.GetComponentByLocalPath<UISprite>(winWnd, "Sprite");
        spr.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.3f);
        UILabel la = PublicFunction.GetComponentByLocalPath<UILabel>(winWnd, "Label");
        la.gameObject.SetActive(true);

        AnimEnd();
    }

    IEnumerator _playLoseAnim(float delayTime)
    {
        yield return new WaitForSeconds(delayTime);
        UISprite spr = PublicFunction.GetComponentByLocalPath<UISprite>(loseWnd, "Sprite");
        spr.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.3f);
        UILabel la = PublicFunction.GetComponentByLocalPath<UILabel>(loseWnd, "Label");
        la.gameObject.SetActive(true);

        AnimEnd();
    }

    //加载失败动画
    void ShowLose()
    {
        loseWnd.SetActive(true);
        StartCoroutine(_playLoseAnim(0.3f));
    }

    void AnimEnd() {
        PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        // Currency i is written into slot reultS[i]. Currencies beyond the slot count are dropped,
        // and a slot without a "Num" child stays hidden. A value of 50 shows as "[b]X50". Tips
        // appear once any slot is filled.
        if (pveProxy.battleReultInfo != null && pveProxy.battleReultInfo.currencysInfo.Count!=0) {
            for (int i = 0; i < pveProxy.battleReultInfo.currencysInfo.Count; i++) {
                if (i < reultS.Length) {
                    if (PublicFunction.GetComponentByLocalPath<Transform>(reultS[i], "Num") != null) {
                        GameObject obj= PublicFunction.GetComponentByLocalPath<Transform>(reultS[i], "Num").gameObject;
                        obj.GetComponent<UILabel>().text = string.Format("[b]X{0}", pveProxy.battleReultInfo.currencysInfo[i].value.ToString());
                        reultS[i].gameObject.SetActive(true); tips.SetActive(true);
                    }
                }
            }
         }       
        // The background only accepts the closing click 0.2 s after the rewards are filled.
        Invoke("AddEnevt", 0.2f);
        
    }

    void AddEnevt() {
        UIEventListener.Get(bg).onClick = MSGConfirm;
    }

    void MSGConfirm(GameObject go)
    {
        // The lottery window opens on the top layer only when PVEProxy holds a stamina reward.
        Game.GetUIManager().CloseWnd(TopArenaEndWnd.NAME, false);

        TopArenaProxy.TopArenaISWin = 0;
        if (titleObj != null) {
            UnityEngine.Object.Destroy(titleObj);
        }
        PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        if (pveProxy.ntyStaminaReward != null)
            Game.GetUIManager().OpenWnd(BattleLotteryWnd.NAME, true, false, null, EUILayer.MaxLayer);
    }
}
