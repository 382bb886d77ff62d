/*
 * Drives the three-box lottery screen. After 0.8 s the boxes become clickable and the tips appear.
 * The first click unhooks all three boxes and opens the clicked one with the first server drop. It
 * then fills the other two boxes with two random entries from the stamina reward row that matches
 * the player's level and luck, clears the stored reward, and makes a background click close the
 * window. Each reward icon carries its item id in its object name, so clicking it can open the
 * item tip.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SanGuo.Protocol;
using SanGuo.DB;
using CALNEREN.Patterns;

public class BattleLotteryWndComponent : MonoBehaviour {
    public UIButton leftItem;
    public UIButton centerItem;
    public UIButton rightItem;
    public UISprite bgSprite;

    public GameObject tipsLabel;
    public GameObject tipsSprite;

	// Use this for initialization
	void Start () {
        StartCoroutine(RegItemEvent());
	}

    private IEnumerator RegItemEvent()
    {
        // Clicks are only hooked after the delay; until then the boxes ignore taps.
        yield return new WaitForSeconds(0.8f);

        if (leftItem != null)
        {
            UIEventListener.Get(leftItem.gameObject).onClick = onClickLeftItem;
        }
        if (centerItem != null)
        {
            UIEventListener.Get(centerItem.gameObject).onClick = onClickCenterItem;
        }
        if (rightItem != null)
        {
            UIEventListener.Get(rightItem.gameObject).onClick = onClickRightItem;
        }
        tipsLabel.SetActive(true);
        tipsSprite.SetActive(true);
    }

    private void ShowUserGetReward(GameObject go, int pos)
    {
        // All three handlers are removed first because this method sets ntyStaminaReward to null
        // at its end, and a second run would read that null reward.
        UIEventListener.Get(leftItem.gameObject).onClick = null;
        UIEventListener.Get(centerItem.gameObject).onClick = null;
        UIEventListener.Get(rightItem.gameObject).onClick = null;
        tipsLabel.SetActive(false);
        
        //show user`s reward
        PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // Only the first drop is shown; with no drops, the clicked box stays closed while the
        // other two still open.
        if (pveProxy.ntyStaminaReward.drops.Count > 0)
        {
            NGTPVEDrop drop = pveProxy.ntyStaminaReward.drops[0];
            GameObject icon = Game.GetResourceManager().GetIconByKey(null, (int)drop.tid, IconType.ItemIcon, 10, IconSize.Fine);
            icon.transform.parent = go.transform.parent;
            icon.transform.localScale = Vector3.one;
            icon.transform.localPosition = go.transform.localPosition;
            icon.GetComponent<UIIconManager>().SetIconCount((int)drop.count);  
            // OnClickRewardIcon parses this name back into the item id.
            icon.name = drop.tid.ToString();
            UIEventListener.Get(icon).onClick = OnClickRewardIcon;
            go.GetComponent<BattleLotteryItemBoxComponent>().ShowBoxOpen(icon, true);
        }

        //from stamina reward from table then get two item randomly to show 
        Dictionary<int, StaminaReward> dict = DBStore.instance.StaminaRewardDic();
        StaminaReward sr = null;
        foreach(var item in dict.Values)
        {
            // Picks the first row, in dictionary order, whose Level and LuckyValue ranges both
            // include the player's values, inclusive. Example: level 25 and lucky 60 match a row
            // with Level {20,30} and LuckyValue {50,80}. Rows with fewer than two bounds in either
            // list are skipped.
            if (item.Level.Count > 1 && item.LuckyValue.Count > 1 && item.Level[0] <= playerProxy.level && item.Level[1] >= playerProxy.level
                && item.LuckyValue[0] <= pveProxy.ntyStaminaReward.lucky && item.LuckyValue[1] >= pveProxy.ntyStaminaReward.lucky)
            {
                sr = item;
                break;
            }
        }

        if (sr != null && sr.ShowItemBoxID.Count >= 2)
        {
            // Two indices are drawn in the range 0 to Count-1, and index walks through them in box
            // order. Example: with pos 1, the left box gets the entry at sex[0] and the right box
            // the entry at sex[1].
            List<int> sex = CommonFunc.RandomList(0, sr.ShowItemBoxID.Count - 1, 2);    
            int index = 0;
            for (int i = 0; i < 3; i++)
            {
                if (i != pos)
                {
                    GameObject icon = Game.GetResourceManager().GetIconByKey(null, sr.ShowItemBoxID[sex[index]].id, IconType.ItemIcon, 10, IconSize.Fine);
                    icon.transform.parent = go.transform.parent;
                    icon.transform.localScale = Vector3.one;
                    GameObject itembg = null;
                    if (i == 0)
                    {
                        itembg = leftItem.gameObject;
                    }
                    else if (i == 1)
                    {
                        itembg = centerItem.gameObject;
                    }
                    else if (i == 2)
                    {
                        itembg = rightItem.gameObject;
                    }
                    icon.GetComponent<UIIconManager>().SetIconCount(sr.ShowItemBoxID[sex[index]].count);
                    icon.name = sr.ShowItemBoxID[sex[index]].id.ToString();
                    UIEventListener.Get(icon).onClick = OnClickRewardIcon;
                    index += 1;
                    itembg.GetComponent<BattleLotteryItemBoxComponent>().ShowBoxOpen(icon, false);
                }
            }      
        }

        // Cleared only after both the clicked box and the filler boxes have read it.
        pveProxy.ntyStaminaReward = null;
        //click screen to close
        if (bgSprite != null)
        {
            UIEventListener.Get(bgSprite.gameObject).onClick = CloseWnd;
        }
    }


    public void OnClickRewardIcon(GameObject go)
    {
        int itemId = 0;
        // A name that is not a number leaves itemId at 0, so no tip opens.
        int.TryParse(go.name, out itemId);
        if (itemId > 0)
        {
            VIPProxy m = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            if (m != null)
            {
                Game.GetAudioManager().PlayUIAudio(1001, 0);        // 播放按钮音效
                m.OpenTipById(itemId);
            }
        }
    }

    public void onClickLeftItem(GameObject go)
    {
        ShowUserGetReward(go, 0);
    }

    public void onClickCenterItem(GameObject go)
    {
        ShowUserGetReward(go, 1);
    }

    public void onClickRightItem(GameObject go)
    {
        ShowUserGetReward(go, 2);
    }

    public void CloseWnd(GameObject go)
    {
        Game.GetUIManager().CloseWnd(BattleLotteryWnd.NAME, false);
        // After the lottery closes, the PVE result window, if it is open, is moved on through its
        // next button handler.
        if (Game.GetUIManager().IsWndOpen(PVEResultWnd.NAME))
        {
            PVEResultWnd pveResult = Facade.Instance.RetrieveMediator(PVEResultWnd.NAME) as PVEResultWnd;
            pveResult.onClickNextCoustomBtn();
        }

    }
}
