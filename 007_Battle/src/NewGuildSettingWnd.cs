/*
 * Runs the guild settings panel. It shows the guild name, the notice, the flag, the required
 * player level and the join restriction. The level and restriction are changed only locally and
 * are sent to the server together when the panel closes. The notice is sent when the save button
 * is pressed, and flag editing opens a separate window with the current selections.
 * SetGuildSetting must run first, because it loads the flag tables and stores the lobby data that
 * the other handlers read.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Patterns;

public class NewGuildSettingWnd : MonoBehaviour
{
    public UILabel guildName;
    public UIInput noticeInput;
    public UISprite shapeSprite;
    public UISprite badgeSprite;
    public UILabel level;
    public GameObject levelUp;
    public GameObject levelUn;
    public UILabel astrict;
    public GameObject actrictUp;
    public GameObject actrictUn;
    public GameObject changeNameBtn;
    public GameObject saveBtn;
    public GameObject compileBtn;
    public GameObject returnBtn;
    public NewGuildChangeNameWnd changeName;
    /// <summary>
    /// The four selection fields hold indexes into the flag lists below, as checked by
    /// ShowIconSprite.
    /// </summary>
    private int colorSelect;
    private int shapeSelect;
    private int badgeSelect;
    private int badgeColorSelect;
    private List<string> mFlagShapes =new List<string>();
    private List<string> mFlagBadge = new List<string>();
    private List<string> mFlagColors = new List<string>();
    private List<string> mFlagBadgeColors = new List<string>();
    /// <summary>
    /// ID of the selected guild qualification row; MSGClose reads that row's PlayerLv to build the
    /// level condition.
    /// </summary>
    private int levelSum;
    private int combatSum;
    private GuildLobbyData mLobbyData;
    private bool init;
    /// <summary>
    /// Notice as it came from the server; the save handler compares the edited text with it to
    /// detect that nothing changed.
    /// </summary>
    private string notice;
    /// <summary>
    /// True means the join restriction is on; MSGClose sends it as 1 and otherwise sends 0.
    /// </summary>
    private bool astrictBl;

    private void Start()
    {
        AddEventListener();
    }

    private void Update()
    {

    }

    private void InitData()
    {
        // The flag option lists are filled only once, because the init flag stops later
        // SetGuildSetting calls from filling them again.
        if (init == false)
        {
            GuildBase dbData = DBStore.instance.getGuildBase(23);
            CommonFunc.StringSplitListValue(dbData.Value, mFlagColors, ',');

            dbData = DBStore.instance.getGuildBase(24);
            CommonFunc.StringSplitListValue(dbData.Value, mFlagShapes, ',');

            dbData = DBStore.instance.getGuildBase(25);
            CommonFunc.StringSplitListValue(dbData.Value, mFlagBadge, ',');

            dbData = DBStore.instance.getGuildBase(46);
            CommonFunc.StringSplitListValue(dbData.Value, mFlagBadgeColors, ',');

            init = true;
        }
    }

    public void ShowIconSprite(int color, int shape, int badge, int badgeColor)
    {
        // An index past the end of its list falls back to 0; for example, shape 7 with five shapes
        // shows shape 0.
        if (shape >= mFlagShapes.Count)
            shape = 0;
        if (color >= mFlagColors.Count)
            color = 0;
        if (badge >= mFlagBadge.Count)
            badge = 0;
        if (badgeColor >= mFlagBadgeColors.Count)
            badgeColor = 0;

        shapeSprite.spriteName = mFlagShapes[shape];
        // Each color entry is parsed as a 24-bit color and passed through CommonFunc.RGB2HSL
        // before it is used as the sprite tint.
        shapeSprite.color = CommonFunc.RGB2HSL(NGUIText.ParseColor24(mFlagColors[color],0));
        badgeSprite.spriteName = mFlagBadge[badge];
        badgeSprite.color = CommonFunc.RGB2HSL(NGUIText.ParseColor24(mFlagBadgeColors[badgeColor], 0));
        // The clamped indexes are stored, so MSGCompile passes the flag exactly as it is shown.
        colorSelect = color;
        shapeSelect = shape;
        badgeSelect = badge;
        badgeColorSelect = badgeColor;
    }

    private void AddEventListener()
    {
        UIEventListener.Get(levelUp).onClick = MSGLevelUp;
        UIEventListener.Get(levelUn).onClick = MSGLevelUn;
        UIEventListener.Get(actrictUp).onClick = MSGAstrictUp;
        // Both arrows go to the same handler, because the setting has two states and either arrow
        // flips it.
        UIEventListener.Get(actrictUn).onClick = MSGAstrictUp;
        UIEventListener.Get(changeNameBtn).onClick = ShowChangeName;
        UIEventListener.Get(saveBtn).onClick = MSGSaveNotice;
        UIEventListener.Get(compileBtn).onClick = MSGCompile;
        UIEventListener.Get(returnBtn).onClick = MSGClose;
    }

    public void SetGuildSetting(GuildLobbyData data)
    {
        // The flag lists must be loaded before ShowIconSprite indexes into them further down.
        InitData();
        gameObject.SetActive(true);
        mLobbyData = data;
        colorSelect = (int)data.serverInfo.leagueFlag.color;
        shapeSelect = (int)data.serverInfo.leagueFlag.shape;
        badgeSelect = (int)data.serverInfo.leagueFlag.badge;
        badgeColorSelect = (int)data.serverInfo.leagueFlag.badgeColor;
        ShowNoticeText(data.serverInfo.broad);
        SetGuildLevel((int)data.serverInfo.condition.lmax);
        SetGuildAstrict((int)data.serverInfo.autoAgree);
        ShowIconSprite(colorSelect,shapeSelect,badgeSelect,badgeColorSelect);
        SetGuildName(data.serverInfo.name);

        // MSGClose pops this callback.
        Game.Instance().PushKeyPressedCallBack(() =>
        {
            MSGClose(null);
        });
    }

    private void SetGuildLevel(int value)
    {
        Dictionary<int, GuildQualifiction> dic = DBStore.instance.GuildQualifictionDic();
        // Finds the qualification row whose PlayerLv equals the server value; if several rows
        // match, the last one wins, and if none match, levelSum keeps its old value.
        foreach (KeyValuePair<int, GuildQualifiction> d in dic)
        {
            if (d.Value.PlayerLv == value)
            {
                levelSum = d.Value.ID;
            }
        }
        level.text = Game.GetLanguageByKey("GuildHallUI0073", value);
    }

    private void SetGuildName(string value)
    {
        guildName.text = string.Format("[b]{0}[-]", value);
    }

    private void SetGuildAstrict(int value)
    {
        // This is set to the opposite state on purpose, because the toggle below flips it back. A
        // value of 2 sets false, the toggle then sets true and shows GuildHallUI0049; a value of 0
        // ends false with GuildHallUI0052. The toggle also plays the click sound.
        astrictBl = value > 0 ? false : true;
        MSGAstrictUp(null);
    }

    private void ShowChangeName(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        changeName.ShowChangeName(mLobbyData);
    }
    public void ShowNoticeText(string value)
    {
        // The notice is shown only if its encoded bytes are non-empty and the first byte is not
        // zero; otherwise the input shows the placeholder text.
        byte[] mList = System.Text.Encoding.Default.GetBytes(value);
        notice = value;
        if (mList.Length > 0 && mList[0] != 0)
        {
            noticeInput.value = string.Format("{0}", value);
        }
        else
        {
            noticeInput.defaultText = Game.GetLanguageByKey("GuildHallUI0045");
        }
        noticeInput.label.supportEncoding = true;
    }

    private void MSGSaveNotice(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // Stops members with the tleader flag who lack the modify permission.
        if (mLobbyData.tleader && !mLobbyData.tleaderPermissionDic[(uint)Tleader_Permission.TE_CAN_MODIliFY_SOMETHING])
        {
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("PermissionTag007"));
            return;
        }
        if (!PublicFunction.IsShieldWord(noticeInput.value))
        {
            // Strips bold tags and the literal backslash-n and backslash-r sequences before
            // checking the length and comparing with the stored notice.
            noticeInput.value = noticeInput.value.Replace("[b]", string.Empty);
            noticeInput.value = noticeInput.value.Replace("\\n", string.Empty);
            noticeInput.value = noticeInput.value.Replace("\\r", string.Empty);
            
            // The length is measured with CommonFunc.GetMixStringLength and capped at 100; the
            // same 100 is put into the error text.
            if (CommonFunc.GetMixStringLength(noticeInput.value) > 100)
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                Facade.Instance.SendNotification(1114117, string.Format(Game.GetLanguageByKey("RoleInformCode0002"), 100));
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(1001);
                if (!notice.Equals(noticeInput.value))
                {
                    // A change from an empty stored notice to empty input is still reported as a
                    // duplicate.
                    if (CommonDefine.StringNull(notice) && noticeInput.value.Length == 0)
                    {
                        Facade.Instance.SendNotification(1114117, string.Format(Game.GetLanguageByKey("GuildNotesDuplicated")));
                    }
                    else
                    {
                        ChatProxy chatProxy = (ChatProxy)Facade.Instance.RetrieveProxy(ChatProxy.NAME);
                        // The new notice is sent twice: once as a chat announcement and once as
                        // the league broadcast setting.
                        chatProxy.SendLegionAnnouncementModify(noticeInput.value);
                        ArmyMainProxy.SendReqLeagueSetBroad(noticeInput.value);

                    }
                }
                else
                {
                    Facade.Instance.SendNotification(1114117, string.Format(Game.GetLanguageByKey("GuildNotesDuplicated")));
                }
            }
        }
        else
        {
            Facade.Instance.SendNotification(1114117, string.Format(Game.GetLanguageByKey("RoleInformCode0004")));
        }
    }

    private void MSGCompile(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // The current selections are passed as one comma-separated string in color, shape, badge,
        // badgeColor order, such as 2,0,3,1.
        Game.GetUIManager().OpenWnd(GuildFlagEditWnd.NAME, true, false, string.Format("{0},{1},{2},{3}",
            colorSelect, shapeSelect, badgeSelect, badgeColorSelect), EUILayer.MaxLayer);
    }

    private void MSGLevelUp(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // Cycles forward through the qualification IDs and assumes they run from 1 to the table's
        // count. With 5 rows, ID 5 wraps to 1.
        if (levelSum < DBStore.instance.GuildQualifictionDic().Count)
        {
            levelSum += 1;
            level.text = Game.GetLanguageByKey("GuildHallUI0073", DBStore.instance.getGuildQualifiction(levelSum).PlayerLv);
        }
        else
        {
            levelSum = 1;
            level.text = Game.GetLanguageByKey("GuildHallUI0073", DBStore.instance.getGuildQualifiction(levelSum).PlayerLv);
        }
    }

    private void MSGLevelUn(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // Cycles backward; ID 1 wraps to the table's count, for example 5.
        if (levelSum > 1)
        {
            levelSum -= 1;
            level.text = Game.GetLanguageByKey("GuildHallUI0073", DBStore.instance.getGuildQualifiction(levelSum).PlayerLv);
        }
        else
        {
            levelSum = DBStore.instance.GuildQualifictionDic().Count;
            level.text = Game.GetLanguageByKey("GuildHallUI0073", DBStore.instance.getGuildQualifiction(levelSum).PlayerLv);
        }
    }

    private void MSGAstrictUp(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // Flips the restriction and shows the label that matches the new state.
        if (astrictBl)
        {
            astrictBl = false;
            astrict.text = Game.GetLanguageByKey("GuildHallUI0052");
        }
        else
        {
            astrictBl = true;
            astrict.text = Game.GetLanguageByKey("GuildHallUI0049");
        }
    }

    private void MSGClose(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700007);
        GuildProxy gp = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        byte au = astrictBl ? (byte)1 : (byte)0;
        SanGuo.Protocol.NGTCondition ngt = new SanGuo.Protocol.NGTCondition();
        // Both bounds of the condition are set to the PlayerLv of the selected row, and no battle
        // power requirement is sent.
        ngt.lmin = (uint)DBStore.instance.getGuildQualifiction(levelSum).PlayerLv;
        ngt.lmax = (uint)DBStore.instance.getGuildQualifiction(levelSum).PlayerLv;
        ngt.battle_power = 0;
        // The settings are sent on every close, whether or not anything changed.
        gp.SenReqGuildLeaderOP(0, NGLeaderOP.LOP_MODIFY_INFO, ngt, au, 0, null);
        gameObject.SetActive(false);
        Game.Instance().PopKeyPressedCallBack();
    }
}
