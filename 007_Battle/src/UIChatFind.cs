/*
 * Looks up another player by the numeric ID typed into a search field, then either previews that
 * player or opens a private chat with them. Start caches the child widgets by path, so it must
 * have run before Init. Init wires a click handler to every collider, clears the field and the
 * preview, and resets the shared result in RankProxy. BtnFind and BtnFindYes send the same lookup
 * request and differ only in the isSend flag. SetNPCData reads RankProxy.mChatRoleShowInfo and
 * uses that flag to either fill the preview or hand the player to the chat window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;
using CALNEREN.Interfaces;
using SanGuo.Protocol;

public class UIChatFind : MonoBehaviour
{
    private ChatProxy proxy = Facade.Instance.RetrieveProxy(ChatProxy.NAME) as ChatProxy;
    private UILabel mName;
    private UILabel mGuide;
    private UISprite mCamp;
    private GameObject mIcon;
    private GameObject BigBG;
    /// <summary>
    /// False means the pending lookup is a preview from BtnFind; true means BtnFindYes asked to
    /// start a chat with the result.
    /// </summary>
    private bool isSend = false;

    void Start()
    {
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "UILabel").text = Game.GetLanguageByKey("TelmeLio1015065");
        mName = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "BigBG/Name");
        mGuide = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "BigBG/Guide");
        mCamp = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "BigBG/Camp");
        mIcon = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "BigBG/Icon/Icon").gameObject;
        BigBG = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "BigBG").gameObject;

        // The EventDelegate names its method by the string "onchange", so renaming that method
        // silently stops the preview from hiding when the input changes.
        EventDelegate onchange = new EventDelegate();
        onchange.target = this;
        onchange.methodName = "onchange";
        PublicFunction.GetComponentByLocalPath<UIInput>(this.gameObject, "FindInput").onChange.Add(onchange);
    }

    void onchange()
    {
        BigBG.SetActive(false);
    }

    void Update()
    {
        
    }

    public void Init()
    {
        // Handlers go only on colliders present now, inactive ones included; a button added later
        // gets no handler until Init runs again.
        BoxCollider[] clb = this.gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider go in clb)
        {
            UIEventListener tmpLis = UIEventListener.Get(go.gameObject);
            tmpLis.onClick = DealClickUIButton;
        }
        PublicFunction.GetComponentByLocalPath<UIInput>(this.gameObject, "FindInput").keyboardType = UIInput.KeyboardType.NumberPad;
        PublicFunction.GetComponentByLocalPath<UIInput>(this.gameObject, "FindInput").value = null;
        mName.text = null;
        mGuide.text = null;
        mCamp.enabled = false;
        mIcon.SetActive(false);
        BigBG.SetActive(false);
        RankProxy proxy = Facade.Instance.RetrieveProxy(RankProxy.NAME) as RankProxy;
        // Clearing the shared result here lets SetNPCData treat null as no player found, rather
        // than showing an earlier lookup.
        proxy.mChatRoleShowInfo = null;
        isSend = false;
    }

    public void SetNPCData()
    {
        RankProxy proxy = Facade.Instance.RetrieveProxy(RankProxy.NAME) as RankProxy;
        if (isSend)
        {
            if (proxy.mChatRoleShowInfo != null)
            {
                // Builds a Type 2 chat target from the found player's ID, name and camp title. It
                // passes that target to the HRSceneChatWndComponent two levels up, then closes
                // this panel.
                ChatProxy.TChatMsgLK tmp = new ChatProxy.TChatMsgLK();
                tmp.bol = true;
                tmp.Type = 2;

                tmp.data = new TChatMsg();
                tmp.data.user = new TChatUser();
                tmp.data.user.id = proxy.mChatRoleShowInfo.roleId;
                tmp.data.user.name = proxy.mChatRoleShowInfo.roleName;
                tmp.data.user.tetile = proxy.mChatRoleShowInfo.campTitle;
                transform.parent.parent.GetComponent<HRSceneChatWndComponent>().SetChatObject(tmp);
                gameObject.SetActive(false);
                Game.GetAudioManager().PlayUIAudio(1001);
            }
            else
            {
                // When a chat was asked for but no player came back, the field and preview are
                // cleared and a floating message is shown.
                PublicFunction.GetComponentByLocalPath<UIInput>(this.gameObject, "FindInput").value = null;
                BigBG.SetActive(false);
                Game.GetAudioManager().PlayUIAudio(1002);
                Facade.Instance.SendNotification(WndCmdType.FLOATING_TEXT, Game.GetLanguageByKey("TelmeLio1015080"));
            }
        }
        else
        {
            if (proxy.mChatRoleShowInfo == null)
            {
                PublicFunction.GetComponentByLocalPath<UIInput>(this.gameObject, "FindInput").value = null;
                mName.text = null;
                mGuide.text = null;
                mCamp.enabled = false;
                mIcon.SetActive(false);
                Facade.Instance.SendNotification(WndCmdType.FLOATING_TEXT, Game.GetLanguageByKey("Des0x03"));
                BigBG.SetActive(false);
                return;
            }
            BigBG.SetActive(true);
            SetPic(mIcon, proxy.mChatRoleShowInfo.avatarId, 25, proxy.mChatRoleShowInfo.campTitle, proxy.mChatRoleShowInfo.level);
            mIcon.SetActive(true);
            mName.text = string.Format("[b]{0}", proxy.mChatRoleShowInfo.roleName);
            SetRank(mCamp, proxy.mChatRoleShowInfo.campId);
            // With no league name, the league line shows a language-key fallback instead. In both
            // cases Replace removes every space from the finished string, including spaces inside
            // the league name.
            if (proxy.mChatRoleShowInfo.leagueName != string.Empty)
            {
                mGuide.text = string.Format("[b][8D7871]{0}[513B2D]{1}", Game.GetLanguageByKey("IngameUI0018"), proxy.mChatRoleShowInfo.leagueName).Replace(" ", string.Empty);
            }
            else
            {
                mGuide.text = string.Format("[b][8D7871]{0}[513B2D]{1}", Game.GetLanguageByKey("IngameUI0018"), Game.GetLanguageByKey("CampUI00000016")).Replace(" ", string.Empty);              
            }
        }
    }
    private void SetRank(UISprite spr, int rank)
    {
        // Camp 0 hides the flag, and 1 to 4 each pick a flag sprite. Any other value enables the
        // sprite with whatever name it last had.
        if (rank == 0)
        {
            spr.enabled = false;
        }
        else
        {
            spr.enabled = true;
            if (rank == 1)
            {
                spr.spriteName = "SG_UI_BCAMP_Flag_wei";
            }
            if (rank == 2)
            {
                spr.spriteName = "SG_UI_BCAMP_Flag_shu";
            }
            if (rank == 3)
            {
                spr.spriteName = "SG_UI_BCAMP_Flag_wu";
            }
            if (rank == 4)
            {
                spr.spriteName = "SG_UI_BCAMP_Flag_qun";
            }
        }
    }
    private GameObject SetPic(GameObject objs,uint id, int ph, int tld, int level)
    {
        // If a child named "BtnIcon" exists, it is handed to GetIconByKey; otherwise null is
        // passed. The result is then parented and centered, renamed "BtnIcon" so the next call
        // finds it, and its collider is turned off.
        bool isIcon = false;
        GameObject obj = null;
        Transform tarTrans = objs.transform;
        // If several children are named "BtnIcon", the last one found is used.
        for (int i = 0; i < tarTrans.childCount; i++)
        {
            GameObject halfObj = tarTrans.GetChild(i).gameObject;
            if (halfObj.name == "BtnIcon")
            {
                obj = Game.GetResourceManager().GetIconByKey(halfObj, (int)id, IconType.HeroIcon, ph, IconSize.Fine);
                isIcon = true;
            }
        }
        if (!isIcon)
        {
            obj = Game.GetResourceManager().GetIconByKey(obj, (int)id, IconType.HeroIcon, ph, IconSize.Fine);
        }

        obj.transform.parent = objs.transform;
        obj.transform.localPosition = new Vector3(0, 0, 0);
        obj.transform.localScale = Vector3.one;
        obj.name = "BtnIcon";
        obj.GetComponent<BoxCollider>().enabled = false;

        obj.GetComponent<UIIconManager>().SetPlayerIcon((int)id, tld);
        obj.GetComponent<UIIconManager>().SetItemIconLv(level.ToString());
        return obj;
    }



    //-----------------------------按钮动作-------------------------------
    private void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("BtnCloseFind"))
        {
            Game.GetAudioManager().PlayUIAudio(1002);
            this.gameObject.SetActive(false);
        }

        // The three button checks are separate ifs matched on the clicked object's name, so
        // renaming a button in the prefab disconnects it.
        if (clickBtn.name.Equals("BtnFind"))
        {
            PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo playerBase = proxy.playerBaseInfo;
            uint id = 0;
            // TryParse leaves id at 0 for empty or non-numeric text. The check below therefore
            // rejects bad input, an ID of zero and the player's own ID alike; for example, "abc"
            // gives 0 and shows the error text.
            uint.TryParse(PublicFunction.GetComponentByLocalPath<UIInput>(this.gameObject, "FindInput").value, out id);
            if (id == 0 || playerBase.userID == id)
            {
                PublicFunction.GetComponentByLocalPath<UIInput>(this.gameObject, "FindInput").value = null;
                Game.GetAudioManager().PlayUIAudio(1002);
                Facade.Instance.SendNotification(WndCmdType.FLOATING_TEXT, Game.GetLanguageByKey("TelmeLio1015080"));
                BigBG.SetActive(false);
                return;
            }
            // isSend is set before the request goes out, so SetNPCData knows which mode the reply
            // belongs to.
            isSend = false;
            Game.GetAudioManager().PlayUIAudio(1001);
            List<uint> list = new List<uint>();
            list.Add(id);
            RankProxy.SendRolesShowInfo(list, (uint)PlayerInfoHideType.PlayerInfoHideType_Friend);
        }

        if (clickBtn.name.Equals("BtnFindYes"))
        {
            PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo playerBase = proxy.playerBaseInfo;
            uint id = 0;
            uint.TryParse(PublicFunction.GetComponentByLocalPath<UIInput>(this.gameObject, "FindInput").value, out id);
            if (id == 0 || playerBase.userID == id)
            {
                PublicFunction.GetComponentByLocalPath<UIInput>(this.gameObject, "FindInput").value = null;
                Game.GetAudioManager().PlayUIAudio(1002);
                Facade.Instance.SendNotification(WndCmdType.FLOATING_TEXT, Game.GetLanguageByKey("TelmeLio1015080"));
                BigBG.SetActive(false);
                return;
            }
            isSend = true;
            Game.GetAudioManager().PlayUIAudio(1001);
            List<uint> list = new List<uint>();
            list.Add(id);
            RankProxy.SendRolesShowInfo(list, (uint)PlayerInfoHideType.PlayerInfoHideType_Friend);
        }
    }
}
