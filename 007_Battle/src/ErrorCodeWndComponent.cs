/*
 * Shows short text tips and the item and coin collect animation on the global UI root. Tips are
 * deduplicated through popTexts, and only one stays alive: a new tip destroys the previous object
 * and clears the list before spawning its own. The collect animation spawns its prefab above the
 * highest window layer and hands the data to ItemCoinCollectComponent, which plays and destroys
 * itself.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
using CALNEREN.Manager;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.Protocol;
using SanGuo.DB;

public class ErrorCodeWndComponent : MonoBehaviour
{
    /// <summary>
    /// Texts currently shown; a text already present is not shown again. The tip component receives
    /// this instance, so it can drop its text through RemovePopText.
    /// </summary>
    public List<string> popTexts = new List<string>();

    public GameObject textTipsObj;
    public GameObject coinBuyAndUseTipsObj;
    public GameObject itemAndCoinCollectTipsObj;

    public GameObject tempTextTipsObj;
    private CoinBuyUseTipsWndComponent coinBuyAndUseTips;

    public void RemovePopText(string content)
    {
        if (popTexts.Contains(content))
        {
            popTexts.Remove(content);
        }
    }
    public void ShowTextTips(string content)
    {
        if (popTexts.Contains(content) == false)
        {
            Game.GetAudioManager().PlayUIAudio(AudioFileName.ID.REDIO);
            
            if (tempTextTipsObj != null)
            {
                GameObject.Destroy(tempTextTipsObj);
                tempTextTipsObj = null;
                popTexts.Clear();
            }

            popTexts.Add(content);
            tempTextTipsObj = NGUITools.AddChild(Game.GetUIManager().allUIRoot, textTipsObj);
            if (tempTextTipsObj != null)
            {
                NGUITools.SetActive(tempTextTipsObj, true);
                tempTextTipsObj.GetComponent<TextTipsComponent>().ShowContent(content, this);
                // Depth is layer 9 plus 50, so the tip draws above windows on lower layers.
                tempTextTipsObj.GetComponent<UIPanel>().depth = 9 * UIManager.ONE_LAYER_DEPTH + 50;
            }
        }
    }

    public void ShowItemCoinCollectAnim(ErrorCodeWnd.ItemCoinCollect itemCoinCollect)
    {
        // An empty list spawns nothing, so no playEndCallBack runs from here.
        if (itemCoinCollect.collects.Count > 0)
        {
            GameObject itemCoinCollectTipsGo = NGUITools.AddChild(Game.GetUIManager().allUIRoot, itemAndCoinCollectTipsObj);
            if (itemCoinCollectTipsGo != null)
            {
                NGUITools.SetActive(itemCoinCollectTipsGo, true);
                UIPanel panel = itemCoinCollectTipsGo.GetComponent<UIPanel>();
                if (panel != null)
                {
                    // One layer above the current highest window layer, plus 20.
                    // AllPanelReSortDepth receives that base so the child panels are ordered
                    // relative to it.
                    panel.depth = ((int)BaseWnd.sWndHighLayer + 1) * UIManager.ONE_LAYER_DEPTH + 20;
                    AllPanelReSortDepth arSort = itemCoinCollectTipsGo.GetComponent<AllPanelReSortDepth>();
                    if (arSort != null)
                    {
                        arSort.ReSortPanelDepth(panel.depth);
                    }
                }
                itemCoinCollectTipsGo.GetComponent<ItemCoinCollectComponent>().ShowAnim(itemCoinCollect);
            }

        }
    }
}
