/*
 * Shows the player's chat blacklist in a recycling PUIWrapContent list and lets each entry be
 * removed. Start registers the back key and every child BoxCollider with DealClickUIButton,
 * fetches ChatProxy and requests the list; InitData then rebuilds the rows from
 * ChatProxy.GetBlackNameList. Rows are filled by index from mBlackNameList, and a remove click
 * finds its entry through the name of the button's parent.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.Protocol;
using CALNEREN.Patterns;

public class HRSceneBlackListWndComponent : MonoBehaviour
{
    public PUIWrapContent wrap;
    private ChatProxy proxy;
    public int num;
    /// <summary>
    /// Snapshot of the blacklist that both the row filler and the remove handler index into, so it
    /// must match the rows the wrap content shows.
    /// </summary>
    List<TChatUser> mBlackNameList = new List<TChatUser>();
    public bool DebugSign = true;

    void Start()
    {
        Game.Instance().PushKeyPressedCallBack(() =>
        {
            DealClickUIButtonAndr();
        });
        DebugSign = false;
        // Passing true also hooks colliders on inactive children.
        BoxCollider[] boxs = this.gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider box in boxs)
        {
            UIEventListener listener = UIEventListener.Get(box.gameObject);
            listener.onClick = DealClickUIButton;
        }
        proxy = Facade.Instance.RetrieveProxy(ChatProxy.NAME) as ChatProxy;
        ChatProxy.SendReqBlackList();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void InitData()
    {
        InitPropsList(false);
    }

    void InitPropsList(bool bol)
    {
        // Replaces the snapshot; wrap.Reset then redraws the rows from it.
        mBlackNameList = proxy.GetBlackNameList();
        num = mBlackNameList.Count;
        wrap.maxNum = num;
        wrap.first = 0f;
        wrap.updateItemCallback = InitItemDataMain;
        wrap.clickCallback = DealClickUIButton;
        wrap.Reset(bol);

        // Scrolling is off for 4 or fewer entries. Example: 4 rows stay fixed, while 5 rows
        // scroll.
        if (num <= 4)
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }
    void InitItemDataMain(GameObject item, int index)
    {
        TChatUser equip = mBlackNameList[index];

        UISprite pic = item.gameObject.GetComponentByLocalPath<UISprite>("Icon");
        SetPic(pic.gameObject, equip.tid, 20);

        UILabel Name = item.gameObject.GetComponentByLocalPath<UILabel>("Name");
        Name.text = string.Format("[b]{0}", equip.name);

        UILabel Lv = item.gameObject.GetComponentByLocalPath<UILabel>("Lv");
        Lv.text = string.Format(Game.GetLanguageByKey("EquipUI000053"), equip.level);
    }

    /// <summary>
    /// Reuses a child named BtnIcon if there is one; otherwise it passes null to GetIconByKey.
    /// Either way the result is moved under objs, centered, scaled to 0.8, named BtnIcon so later
    /// refreshes find it, and given a disabled BoxCollider.
    /// </summary>
    private GameObject SetPic(GameObject objs, uint id, int ph)
    {
        bool NameTag = false;
        GameObject child = null;
        Transform childs = objs.transform;
        for (int i = 0; i < childs.childCount; i++)
        {
            GameObject objss = null;
            objss = childs.GetChild(i).gameObject;
            if (objss.name == "BtnIcon")
            {
                child = Game.GetResourceManager().GetIconByKey(objss, (int)id, IconType.HeroIcon, ph, IconSize.Thick);
                NameTag = true;
            }
        }

        if (!NameTag)
        {
            child = Game.GetResourceManager().GetIconByKey(child, (int)id, IconType.HeroIcon, ph, IconSize.Thick);
        }
        child.transform.parent = objs.transform;
        child.transform.localPosition = new Vector3(0f, 0f, 0f);
        child.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        child.name = "BtnIcon";
        child.GetComponent<BoxCollider>().enabled = false;
        return child;
    }

    private void DealClickUIButtonAndr()
    {
        // Back-key path: pops its own callback and closes the window, the same as CloseBtn.
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007, 0f);
        Game.GetUIManager().CloseWnd(PlayerBlackListWnd.NAME, false);
    }

    void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("CloseBtn"))
        {
            Game.Instance().PopKeyPressedCallBack();
            Game.GetAudioManager().PlayUIAudio(700007, 0f);
            Game.GetUIManager().CloseWnd(PlayerBlackListWnd.NAME, false);
        }
        else if (clickBtn.name.Equals("Buy"))
        {
            Game.GetAudioManager().PlayUIAudio(1001, 0f);
            int id = 0;
            // The button's parent name is parsed as the index into mBlackNameList; int.TryParse
            // leaves id at 0 if the name is not numeric.
            int.TryParse(clickBtn.transform.parent.gameObject.name, out id);
            proxy.SendReqDelBlack(mBlackNameList[id].id);
            // The notice appears as soon as the request is sent, without waiting for a reply.
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CharUI1000019"));
        }
    }
}
