/*
 * Confirmation dialog with a title, a text and an optional list of costs, answered through a
 * VIPProxy. Init fills the labels, stores the two-button flag before AddEvent reads it, and looks
 * up the grid before ShowConsume parents cost entries under it. Each cost is shown by cloning a
 * template row: coins and items get their icon, and the amount is drawn dark brown when the player
 * can pay it or red when not. Yes and No both close the window before telling the proxy which was
 * chosen.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Patterns;
using SanGuo.DB;

public class TipsConsumWndComponent : MonoBehaviour
{
    /// <summary>
    /// When true, the No button is shown and Yes moves right. When false, only a centered Yes
    /// remains.
    /// </summary>
    private bool two = false;
    private UIGrid grid;

    public TipsConsumWndComponent()
    { }

    void Start()
    { }

    void Update()
    { }

    public void Init(TipsConsumWnd.TipsConsumData data)
    {
       
        ShowTips(data.name);

        ShowText(data.test);

        // Must be set before AddEvent, which reads it to lay out the buttons.
        two = data.two;

        AddEvent();

        // Looked up here because ShowConsume parents each cost row to it.
        grid = PublicFunction.GetComponentByLocalPath<UIGrid>(this.gameObject, "GameObject/Grid");

        if (data.isShowConsum)
        {
            ShowConsume(data.consum);
            grid.gameObject.SetActive(true);
        }
        else
        {
            grid.gameObject.SetActive(false);
        }
    }

    private void ShowTips(string tips)
    {
        UILabel label = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Tip");
        // The "[b]" prefix is NGUI markup for bold text.
        label.text = string.Format("[b]{0}", tips);
    }

    private void ShowText(string text)
    {
        UILabel label = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Text");
        label.text = string.Format("[b]{0}", text);
    }

    private void ShowConsume(List<IDCount> consume)
    {
        UnityEngine.Transform consumeTs = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(gameObject, "Consume");
        // An empty list adds no rows and skips repositioning the grid.
        if (consume.Count > 0)
        {
            for (int i = 0; i < consume.Count; i++)
            {
                // Clones the template row "Consume" once per cost. For [{coin id, 50}] this gives
                // one row labelled "[b]X50".
                GameObject obj = UnityEngine.GameObject.Instantiate(consumeTs.gameObject) as GameObject;
                obj.transform.parent = grid.transform;
                // Scale is reset to 1 after reparenting under the grid.
                obj.transform.transform.localScale = UnityEngine.Vector3.one;
                obj.SetActive(true);
                UISprite back = PublicFunction.GetComponentByLocalPath<UISprite>(obj, "Icon");
                UILabel sum = PublicFunction.GetComponentByLocalPath<UILabel>(obj, "Sum");
                // Coin ids are checked first, so an id present in both tables is shown as a coin.
                // An id in neither table leaves the clone with the template's icon and label.
                if (DBStore.instance.CoinDic().ContainsKey(consume[i].id))
                {
                    back.spriteName = DBStore.instance.getCoin(consume[i].id).CoinIcon;
                    // True means the player has enough, which gives dark brown; otherwise the
                    // amount is drawn red.
                    if (ErrorCodeWnd.PlayerInfoCoin(consume[i].id, consume[i].count, true))
                    {
                        sum.color = new Color32(99, 73, 41, 255);
                    }
                    else
                    {
                        sum.color = new Color32(216, 0, 8, 255);
                    }
                    sum.text = string.Format("[b]X{0}", consume[i].count);
                    back.enabled = true;
                }
                else if (DBStore.instance.ItemDic().ContainsKey(consume[i].id))
                {
                    Item item = DBStore.instance.getItem(consume[i].id);

                    // Materials use a fixed sprite. Other items hide the sprite and show a loaded
                    // icon parented under it at 0.4 scale.
                    if(item.ItemType == ItemType.MATERIAL)
                    {
                        back.spriteName = "SG_UI_BBag_SPK1";
                        back.enabled = true;
                    }
                    else
                    {
                        back.enabled = false;
                        UnityEngine.GameObject icon = Game.GetResourceManager().GetIconByKey(null, item.ItemID, IconType.ItemIcon, 10);
                        icon.transform.parent = back.transform;
                        icon.transform.localPosition = UnityEngine.Vector3.zero;
                        icon.transform.localScale = UnityEngine.Vector3.one * 0.4f;
                    }
                    if (ErrorCodeWnd.PlayerBagCheck(consume[i].id, consume[i].count, true))
                    {
                        sum.color = new Color32(99, 73, 41, 255);
                    }
                    else
                    {
                        sum.color = new Color32(216, 0, 8, 255);
                    }
                    sum.text = string.Format("[b]X{0}", consume[i].count);
                }
            }
            // Lays out all the added rows in one pass after the loop.
            grid.Reposition();
        }
    }

    private void AddEvent()
    {
        UnityEngine.Transform yesTs = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(gameObject, "Btn1");
        UnityEngine.Transform noTs = PublicFunction.GetComponentByLocalPath<UnityEngine.Transform>(gameObject, "CloseBtn");
        // Fetched once and captured by both click handlers.
        VIPProxy proxy  = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;

        if (two)
        {
            noTs.gameObject.SetActive(true);
            // Both buttons sit at y = -69. Yes moves to x = 114 to make room for No, and is
            // centered at x = 0 when No is hidden.
            yesTs.transform.localPosition = new Vector3(114, -69);
        }
        else
        {
            noTs.gameObject.SetActive(false);
            yesTs.transform.localPosition = new Vector3(0, -69);
        }
        // Assigning with = replaces earlier handlers, so calling Init again does not stack clicks.
        UIEventListener.Get(yesTs.gameObject).onClick = (UnityEngine.GameObject go) =>
        {
            Game.GetAudioManager().PlayUIAudio(ResCommon.AudioCommon.CLICK_MUSIC);
            // The window is closed before the proxy is told the answer.
            Game.GetUIManager().CloseWnd(TipsConsumWnd.NAME);
            proxy.WhenClickYes();
        };
        UIEventListener.Get(noTs.gameObject).onClick = (UnityEngine.GameObject go) =>
        {
            Game.GetAudioManager().PlayUIAudio(ResCommon.AudioCommon.CLICK_MUSIC);
            Game.GetUIManager().CloseWnd(TipsConsumWnd.NAME);
            proxy.WhenClickNo();
        };
    }
}
