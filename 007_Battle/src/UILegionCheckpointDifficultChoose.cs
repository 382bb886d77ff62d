/*
 * Shows three difficulty buttons for entering the legion dungeon and passes the chosen one to the
 * shared proxy's SendReqOpenPveboss. InitData hooks every collider to DealClickUIButton. For each
 * of difficulties 1 to 3 present in GuildDungeonDic, it enables or locks that button by comparing
 * the player's level with LevelRequired. A click on an unlocked button stores its number in
 * mChooseType and opens a confirmation whose callback, OnClickBtnEnter, sends that number. The
 * field is read only in that callback, so the last difficulty clicked is the one sent.
 */
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;
using System.Collections.Generic;
using SanGuo.Protocol;

public class UILegionCheckpointDifficultChoose : MonoBehaviour {

    private HRSceneLegionCheckpointWndComponent mHRSceneLegionCheckpointWndComponent;
    /// <summary>
    /// Difficulty number picked last, 1 to 3; starts at 1 and is overwritten on every difficulty
    /// click before the confirmation opens.
    /// </summary>
    private uint mChooseType = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void InitData()
    {
        mHRSceneLegionCheckpointWndComponent = transform.parent.GetComponent<HRSceneLegionCheckpointWndComponent>();


        // Includes inactive children, so every button under the panel gets the handler whatever
        // its current state.
        BoxCollider[] mBoxColliders = base.gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider boxCollider in mBoxColliders)
        {
            UIEventListener mUIEventListener = UIEventListener.Get(boxCollider.gameObject);
            mUIEventListener.onClick = this.DealClickUIButton;
        }

        PlayerProxy mPlayerProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
        PlayerBaseInfo mPlayerBaseInfo = mPlayerProxy.playerBaseInfo;
        Dictionary<int, GuildDungeon> mGuildDungeonDicData = DBStore.instance.GuildDungeonDic();

        // Each button is the child named Difficult under Difficult1, Difficult2 or Difficult3;
        // DealClickUIButton tells them apart by that parent name.
        UISprite mBtnAdord1 = PublicFunction.GetComponentByLocalPath<UISprite>(base.gameObject, "Difficult1/Difficult");
        UISprite mBtnAdord2 = PublicFunction.GetComponentByLocalPath<UISprite>(base.gameObject, "Difficult2/Difficult");
        UISprite mBtnAdord3 = PublicFunction.GetComponentByLocalPath<UISprite>(base.gameObject, "Difficult3/Difficult");
        // A difficulty missing from the table skips its block, leaving that button's collider,
        // colours and label as they already were.
        if (mGuildDungeonDicData.ContainsKey(1))
        {
            UISprite levelhyper = PublicFunction.GetComponentByLocalPath<UISprite>(mBtnAdord1.transform.parent.gameObject, "icon");
            UILabel errorlabel = PublicFunction.GetComponentByLocalPath<UILabel>(mBtnAdord1.gameObject, "ErrorLab");
            // A level equal to LevelRequired unlocks, e.g. level 30 against a requirement of 30
            // enables the button.
            if (mPlayerBaseInfo.level >= mGuildDungeonDicData[1].LevelRequired)
            {
                mBtnAdord1.GetComponent<BoxCollider>().enabled = true;
                mBtnAdord1.color = new Color(1f, 1f, 1f);
                levelhyper.color = new Color(1f, 1f, 1f);
                // Clears the lock message so an unlocked button shows none.
                errorlabel.text = null;
            }
            else
            {
                // Disabling the collider stops clicks reaching DealClickUIButton, and both sprites
                // are tinted black to mark the lock.
                mBtnAdord1.GetComponent<BoxCollider>().enabled = false;
                mBtnAdord1.color = new Color(0f, 0f, 0f);
                levelhyper.color = new Color(0f, 0f, 0f);
                // The format string from key Activity0000001 receives LevelRequired as its
                // argument.
                errorlabel.text = string.Format(Game.GetLanguageByKey("Activity0000001"),
                    mGuildDungeonDicData[1].LevelRequired);
            }
        }
        if (mGuildDungeonDicData.ContainsKey(2))
        {
            UISprite levelhyper = PublicFunction.GetComponentByLocalPath<UISprite>(mBtnAdord2.transform.parent.gameObject, "icon");
            UILabel errorlabel = PublicFunction.GetComponentByLocalPath<UILabel>(mBtnAdord2.gameObject, "ErrorLab");
            if (mPlayerBaseInfo.level >= mGuildDungeonDicData[2].LevelRequired)
            {
                mBtnAdord2.GetComponent<BoxCollider>().enabled = true;
                mBtnAdord2.color = new Color(1f, 1f, 1f);
                levelhyper.color = new Color(1f, 1f, 1f);
                errorlabel.text = null;
            }
            else
            {
                mBtnAdord2.GetComponent<BoxCollider>().enabled = false;
                mBtnAdord2.color = new Color(0f, 0f, 0f);
                levelhyper.color = new Color(0f, 0f, 0f);
                errorlabel.text = string.Format(Game.GetLanguageByKey("Activity0000001"),
                    mGuildDungeonDicData[2].LevelRequired);
            }
        }
        if (mGuildDungeonDicData.ContainsKey(3))
        {
            UISprite levelhyper = PublicFunction.GetComponentByLocalPath<UISprite>(mBtnAdord3.transform.parent.gameObject, "icon");
            UILabel errorlabel = PublicFunction.GetComponentByLocalPath<UILabel>(mBtnAdord3.gameObject, "ErrorLab");
            if (mPlayerBaseInfo.level >= mGuildDungeonDicData[3].LevelRequired)
            {
                mBtnAdord3.GetComponent<BoxCollider>().enabled = true;
                mBtnAdord3.color = new Color(1f, 1f, 1f);
                levelhyper.color = new Color(1f, 1f, 1f);
                errorlabel.text = null;
            }
            else
            {
                mBtnAdord3.GetComponent<BoxCollider>().enabled = false;
                mBtnAdord3.color = new Color(0f, 0f, 0f);
                levelhyper.color = new Color(0f, 0f, 0f);
                errorlabel.text = string.Format(Game.GetLanguageByKey("Activity0000001"),
                    mGuildDungeonDicData[3].LevelRequired);
            }
        }
    }
    private void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("CloseEnter"))
        {
            Game.GetAudioManager().PlayUIAudio(700007, 0.0f);
            // Closing goes through the UI manager for the whole PlayerLegionCheckpointWnd window
            // instead of only deactivating this object.
            Game.GetUIManager().CloseWnd(PlayerLegionCheckpointWnd.NAME, false);
        }else if (clickBtn.name.Equals("Difficult"))
        {
            // The parent's name picks the difficulty; a Difficult child under any other parent
            // does nothing.
            if ( (clickBtn.transform.parent).name.Equals("Difficult1"))
            {
                Game.GetAudioManager().PlayUIAudio(1001, 0.0f);
                mChooseType = 1;
                // The confirmation text formats GuildDungeonTitle00015 with this difficulty's name
                // key, and OnClickBtnEnter is passed as its callback.
                ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("GuildDungeonTitle00015"),
                    Game.GetLanguageByKey("GuildDungeonUI0001")), OnClickBtnEnter);
            }else if ((clickBtn.transform.parent).name.Equals("Difficult2"))
            {
                Game.GetAudioManager().PlayUIAudio(1001, 0.0f);
                mChooseType = 2;
                ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("GuildDungeonTitle00015"),
                    Game.GetLanguageByKey("GuildDungeonUI0002")), OnClickBtnEnter);
            }
            else if ((clickBtn.transform.parent).name.Equals("Difficult3"))
            {
                Game.GetAudioManager().PlayUIAudio(1001, 0.0f);
                mChooseType = 3;
                ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("GuildDungeonTitle00015"),
                    Game.GetLanguageByKey("GuildDungeonUI0003")), OnClickBtnEnter);
            }
        }
    }
    private void OnClickBtnEnter()
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0.0f);
        // Sends mChooseType as set by the last difficulty click; the proxy reference comes from
        // InitData, so InitData must have run first.
        mHRSceneLegionCheckpointWndComponent.proxy.SendReqOpenPveboss( mChooseType);
    }
}
