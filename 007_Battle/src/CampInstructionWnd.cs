/*
 * Opens the instruction window for one camp subsystem and closes it again. OnOpen reads the
 * subsystem from transData, wires the close button and the back key to close, and asks the
 * component to show matching content. For CampGrain it turns off the main camera's CampMoveCamera,
 * and close turns it back on. The sys field carries that choice between the two calls.
 */
using UnityEngine;

public class CampInstructionWnd : BaseWnd {
    public static string NAME = "CampInstructionWnd";
    private CampInstructionWndComp mCampInstructionWndComp;
    /// <summary>
    /// Holds the subsystem read in OnOpen so close can tell whether to re-enable the camera; stays
    /// CampTurntable if the component is missing.
    /// </summary>
    private CampSys sys = CampSys.CampTurntable;
    public CampInstructionWnd()
        : base(CampInstructionWnd.NAME) {
    }

    protected override void OnOpen(object transData) {
        base.OnOpen(transData);

        // Without this component nothing is wired, so neither the button nor the back key reaches
        // close.
        mCampInstructionWndComp = WndRootGameobject.GetComponent<CampInstructionWndComp>();
        if (mCampInstructionWndComp != null) {
            UIEventListener.Get(mCampInstructionWndComp.m_close).onClick = close;
            // This pushed callback is popped in close, so the two must stay paired or the key
            // stack drifts.
            Game.Instance().PushKeyPressedCallBack(delegate() { close(null); });

            // transData must be a boxed integer; unboxing null throws here.
            sys = (CampSys)((int)transData);

			if(sys == CampSys.GuildWar)
			{
				mCampInstructionWndComp.ShowGuildWar();
			}
			else if(sys == CampSys.Arena)
			{
				mCampInstructionWndComp.ShowArena();
			}
            else if (sys == CampSys.SnowMan)
            {
                mCampInstructionWndComp.ShowSnowMan();
            }
            else if (sys == CampSys.HeroTrail)
            {
                mCampInstructionWndComp.ShowHeroTrail();
            }
            else if (sys == CampSys.WuShuang)
            {
                mCampInstructionWndComp.ShowWuShuang();
            }
            else if (sys == CampSys.Mount)
            {
                mCampInstructionWndComp.ShowMount();
            }
            else if (sys == CampSys.Guild)
            {
                mCampInstructionWndComp.ShowGuild();
            }
            else if (sys == CampSys.GuildPVE)
            {
                mCampInstructionWndComp.ShowGuildPVE();
            }
            else if (sys == CampSys.Relics)
            {
                mCampInstructionWndComp.ShowRelics();
            }
            else if (sys == CampSys.TalentChooseCard)
            {
                mCampInstructionWndComp.ShowTalentChooseCard();
            }
			else
			{
            	// Subsystems without their own show method fall back to the general instruction
            	// content.
            	mCampInstructionWndComp.ShowInstruction((CampSys)((int)transData));
			}

            if (sys == CampSys.CampGrain)
            {
                GameObject mCameraObj = GameObject.Find("Main Camera");
                if (mCameraObj != null && mCameraObj.GetComponent<CampMoveCamera>() != null)
                {
                    mCameraObj.GetComponent<CampMoveCamera>().enabled = false;
                }
            }
        }        
    }

    private void close(GameObject go) {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007, 0f);

        if (sys == CampSys.CampGrain)
        {
            GameObject mCameraObj = GameObject.Find("Main Camera");
            if (mCameraObj != null && mCameraObj.GetComponent<CampMoveCamera>() != null)
            {
                mCameraObj.GetComponent<CampMoveCamera>().enabled = true;
            }
        }
        Game.GetUIManager().CloseWnd(NAME, false);
        // Runs after the window is closed so assets only it used can be freed.
        Resources.UnloadUnusedAssets();
    }
}
