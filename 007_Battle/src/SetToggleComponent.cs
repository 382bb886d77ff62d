/*
 * Runs one toggle row in the settings window. InitItemData gives the row a switch ID, the owning
 * AudioSetWndComponent and a starting state, sets its label and sprite, and on the first call with
 * isOpen adds click handlers. On each click, OnclickAlltog flips the displayed state, then one
 * ID-specific handler runs. IDs 1 and 2 flip music and effect audio, ID 3 flips the graphic
 * performance mode, and every other ID records its new state in the owner's changeList and
 * yyChatList. The row's object name must be its switch ID as text, because the handlers read
 * obj.name.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;

public class SetToggleComponent : MonoBehaviour {

	public UILabel togname;
	public UISprite toggleSp;
	public UILabel perfect;
	public UILabel smooth;

	/// <summary>
	/// Row ID from the SysSwitch table; it picks the click handler and the special sprite rules for
	/// IDs 3 and 12.
	/// </summary>
	private int SysSwitchID;
	private bool initState = true;
	/// <summary>
	/// Last toggled state, written by OnclickAlltog and read by OnclickOtherTog.
	/// </summary>
	private bool nowState;
	private AudioSetWndComponent audioComp;
	/// <summary>
	/// Keeps handlers from being added twice when InitItemData runs again.
	/// </summary>
	private bool isEnentListenAdd;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void InitItemData(bool isOpen, bool togstate, int index, AudioSetWndComponent comp)
	{
		SysSwitchID = index;
		this.audioComp = comp;
		initState = togstate;
		SysSwitch sysSwitchData = DBStore.instance.getSysSwitch(SysSwitchID);
	    if (sysSwitchData != null)
	    {
	        togname.text = Game.GetLanguageByKey(sysSwitchData.Name);
	    }
        if (isOpen)
        {
			if(!isEnentListenAdd)
			{
				isEnentListenAdd = true;
            	// Delegates run in the order they were added, so OnclickAlltog updates nowState
            	// before the ID-specific handler reads it.
            	UIEventListener.Get(this.gameObject).onClick += this.OnclickAlltog;
                if (SysSwitchID == 1)
                {
                    UIEventListener.Get(this.gameObject).onClick += this.OnClickAudioBg;
                }
                else if (SysSwitchID == 2)
                {
                    UIEventListener.Get(this.gameObject).onClick += this.OnClickAudioEff;
                }
				else if(SysSwitchID == 3)
				{
					UIEventListener.Get(this.gameObject).onClick += this.OnClickBattleEff;
				}
                else
                {
                    UIEventListener.Get(this.gameObject).onClick += this.OnclickOtherTog;
                }
			}
        }
        else
        {
            // A disabled row gets no handlers and is drawn half transparent.
            togname.alpha = 0.5f;
            toggleSp.alpha = 0.5f;
        }

        if (togstate)
		{
			toggleSp.spriteName = "SG_UI_AIngame_Info_open";
		}
		else{
			toggleSp.spriteName = "SG_UI_AIngame_Info_close";
		}

		// ID 3 uses one quality sprite and shows its state by rotation: identity for true, with
		// perfect highlighted, and a Y-flipped rotation for false, with smooth highlighted.
		if(index == 3)
		{
			toggleSp.spriteName = "SG_UI_AIngame_Info_Quality";
            if(togstate)
			{
				toggleSp.transform.localRotation = Quaternion.identity;
				if(perfect != null && smooth != null)
				{
					perfect.color = new Color(1,1,1);
					smooth.color = new Color(0.46f,0.33f,0.2f);
				}
			}
			else
			{
				toggleSp.transform.localRotation = new Quaternion(0,180,0,0);
				if(perfect != null && smooth != null)
				{
					perfect.color = new Color(0.46f,0.33f,0.2f);
					smooth.color = new Color(1,1,1);
				}
			}
		}

        // ID 12 is inverted: a true state shows the close sprite and a false state shows the open
        // sprite.
        if (index == 12)
        {
            if (!togstate)
                toggleSp.spriteName = "SG_UI_AIngame_Info_open";
            else
                toggleSp.spriteName = "SG_UI_AIngame_Info_close";
        }
	}

    /// <summary>
    /// Flips the sprite between open and close and sets nowState to match; for object 12 the
    /// meaning is inverted, so going from close to open sets false. Row 3 carries the quality
    /// sprite from InitItemData, so the sprite part leaves it alone and its rotation decides the
    /// state instead.
    /// </summary>
    void OnclickAlltog(GameObject obj)
	{
        if (obj.name.Equals("12"))
        {
			if(toggleSp.spriteName == "SG_UI_AIngame_Info_close")
				{
					nowState = false;
					toggleSp.spriteName = "SG_UI_AIngame_Info_open";
				}
			else if(toggleSp.spriteName == "SG_UI_AIngame_Info_open")
				{
					nowState = true;
					toggleSp.spriteName = "SG_UI_AIngame_Info_close";
				}
        }
        else
        {
			if(toggleSp.spriteName == "SG_UI_AIngame_Info_close")
				{
					nowState = true;
					toggleSp.spriteName = "SG_UI_AIngame_Info_open";
				}
			else if(toggleSp.spriteName == "SG_UI_AIngame_Info_open")
				{
					nowState = false;
					toggleSp.spriteName = "SG_UI_AIngame_Info_close";
				}
        }

		if(obj.name.Equals("3"))
		{
			Quaternion close = new Quaternion(0,180,0,0);
			// The row counts as off while its rotation equals the flipped rotation set in
			// InitItemData.
			if(toggleSp.transform.localRotation == close)
			{
				nowState = true;
				toggleSp.transform.localRotation = Quaternion.identity;
				if(perfect != null && smooth != null)
				{
					perfect.color = new Color(1,1,1);
					smooth.color = new Color(0.46f,0.33f,0.2f);
				}
			}
			else
			{
				nowState = false;
				toggleSp.transform.localRotation = new Quaternion(0,180,0,0);
				if(perfect != null && smooth != null)
				{
					perfect.color = new Color(0.46f,0.33f,0.2f);
					smooth.color = new Color(1,1,1);
				}
			}
		}
	}

    /// <summary>
    /// Records the new state as an NGTCodeBackItem with tid = SysSwitchID and count 1 or 0. For
    /// rows 13 to 16, turning on is refused if any yyChatList entry already has count 1:
    /// OnclickAlltog runs again to flip the display back, and a tip is sent. Otherwise the
    /// changeList entry for this tid is updated, or appended if none exists, and the yyChatList
    /// entry whose tid matches the row name gets the same count.
    /// </summary>
    void OnclickOtherTog(GameObject obj)
    {
        bool now = false;
        NGTCodeBackItem item = new NGTCodeBackItem();
        item.tid = (uint)SysSwitchID;
        item.count = (uint)(nowState ? 1 : 0);

        int gameObjectName = 0;
        // A non-numeric name leaves 0, which matches none of rows 13 to 16.
        int.TryParse(obj.name, out gameObjectName);
        
        bool isYYZD = false;
        if (gameObjectName == 13 || gameObjectName == 14 || gameObjectName == 15 || gameObjectName == 16)
        {
            if (nowState)
            {
                for (int i = 0; i < audioComp.yyChatList.Count; i++)
                {
                    if (audioComp.yyChatList[i].count == 1)
                    {
                        isYYZD = true;
                        break;
                    }
                }
            }
        }

        if (isYYZD)
        {
            this.OnclickAlltog(obj);
            Facade.Instance.SendNotification(NotifyConsts.TIP_WORD, "自动播放语音设置，频道同时只能开启一个");
            return;
        }

        foreach (var vvv in audioComp.changeList)
        {
            if (vvv.tid == item.tid)
            {
                now = true;
                vvv.count = item.count;
            }
        }

        if (!now)
        {
            audioComp.changeList.Add(item);
        }

        foreach (var vvv in audioComp.yyChatList)
        {
            if (vvv.tid == gameObjectName)
            {
                vvv.count = item.count;
            }
        }
    }

    /// <summary>
    /// Flips the audio manager's music flag and turns battle background music volume on or off to
    /// match.
    /// </summary>
    void OnClickAudioBg(GameObject obj)
    {
        if (Game.GetAudioManager().isPlayMusic)
        {
            Game.GetAudioManager().isPlayMusic = false;
            Battle.BattleAudioCfgMgr.Instance.EnableVolumeAccordingToType(Battle.AudioSourceType.BkgMusic, false);
        }
        else
        {
            Game.GetAudioManager().isPlayMusic = true;
            Battle.BattleAudioCfgMgr.Instance.EnableVolumeAccordingToType(Battle.AudioSourceType.BkgMusic, true);
        }
    }

    /// <summary>
    /// Effect and UI audio share one switch: both flags and the effect and model battle volumes all
    /// follow isPlayEffectAudio.
    /// </summary>
    void OnClickAudioEff(GameObject obj)
    {
        if (Game.GetAudioManager().isPlayEffectAudio)
        {
            Game.GetAudioManager().isPlayEffectAudio = false;
            Game.GetAudioManager().isPlayUIAudio = false;
            Battle.BattleAudioCfgMgr.Instance.EnableVolumeAccordingToType(Battle.AudioSourceType.EffectSound, false);
            Battle.BattleAudioCfgMgr.Instance.EnableVolumeAccordingToType(Battle.AudioSourceType.ModelSound, false);
        }
        else
        {
            Game.GetAudioManager().isPlayEffectAudio = true;
            Game.GetAudioManager().isPlayUIAudio = true;
            Battle.BattleAudioCfgMgr.Instance.EnableVolumeAccordingToType(Battle.AudioSourceType.EffectSound, true);
            Battle.BattleAudioCfgMgr.Instance.EnableVolumeAccordingToType(Battle.AudioSourceType.ModelSound, true);
        }
    }

	/// <summary>
	/// Smooth becomes Perfect, and any other mode becomes Smooth.
	/// </summary>
	void OnClickBattleEff(GameObject obj)
	{
		if(GameConfig.Instance.graphicPerformanceMode == GameConfig.GraphicPerformanceMode.Smooth)
		{
			GameConfig.Instance.graphicPerformanceMode = GameConfig.GraphicPerformanceMode.Perfect;
		}
		else
		{
			GameConfig.Instance.graphicPerformanceMode = GameConfig.GraphicPerformanceMode.Smooth;	
		}
	}
}
