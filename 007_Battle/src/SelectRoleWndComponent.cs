/*
 * Role-creation UI for choosing the sex. The two buttons do not set the selection directly. They
 * call SelectRoleMainLogic.ChangeRole, which swaps the 3D models and then calls back through
 * SelectRoleWnd into ClickMale or ClickFemale here. Those methods update m_lastSelectSex, play the
 * role's voice, rescale the buttons, move the highlight mask and fade in the matching poem. The
 * create button sends the stored sex to the server, and the reply is handled by SelectRoleWnd.
 */
using UnityEngine;
using System;
using CALNEREN.Patterns;
using SanGuo.Protocol;

public class SelectRoleWndComponent : MonoBehaviour
{
    public Transform m_maleT;
    public Transform m_femaleT;
    public Transform m_maskT;
    /// <summary>
    /// Offset from the selected button's local position to the mask. With the male button at
    /// (-100,0,0), the mask goes to (-100,3,0).
    /// </summary>
    public Vector3 m_maskOffset = new Vector3(0, 3, 0);
    public GameObject m_MalePoem;
    public GameObject m_FeMalePoem;
    public UISprite m_MalePoemUISprite;
    public UISprite m_FeMalePoemUISprite;
    public TweenAlpha m_MalePoemTweenAlpha;
    public TweenAlpha m_FeMalePoemTweenAlpha;

    private int m_roleNameMinLength;
    private int m_roleNameMaxLength;

    /// <summary>
    /// The numeric values are sent to the server as the sex in the create-role request.
    /// </summary>
    public enum RoleSex
    {
        MALE = 1,    // 男   
        FEMALE = 2,  // 女
    }

    private RoleSex m_lastSelectSex = RoleSex.MALE;
    private SelectRoleMainLogic m_sm;

    void Start()
    {
        // Both buttons share one handler, which tells them apart by GameObject name.
        UIEventListener.Get(m_maleT.gameObject).onClick += OnClickChange;
        UIEventListener.Get(m_femaleT.gameObject).onClick += OnClickChange;
        // Selects male at start without the click sound.
        ClickMale(true);

        TDGAMission.OnBegin(GuideWnd.GUIDE_STEP.NEW_ROLE.ToString("G"));
    }

    private void OnClickChange(GameObject go)
    {
        // A click on the button that is already selected does nothing, so the models are not
        // swapped away from it. This relies on the buttons being named "MaleBtn" and "FemaleBtn".
        if ((go.name.Equals("MaleBtn") && m_lastSelectSex == RoleSex.MALE) || (go.name.Equals("FemaleBtn") && m_lastSelectSex == RoleSex.FEMALE))
        {
            return;
        }
        if (m_sm == null)
        {
            // The logic object is found lazily by name the first time a change is requested, then
            // cached.
            GameObject tempObj = GameObject.Find("SelectRoleMainLogic");
            if (tempObj != null)
            {
                m_sm = tempObj.GetComponent<SelectRoleMainLogic>();
            }
        }
        if (m_sm != null)
        {
            m_sm.ChangeRole();
        }
    }

    public void ClickMale(bool isStart)
    {
        if (!isStart)
        {
            Game.GetAudioManager().PlayUIAudio(ResCommon.AudioCommon.CLICK_SPLIT);
        }
        Game.GetAudioManager().PlayUIAudio(AudioDefine.MALE_OF_HERO);
        m_lastSelectSex = RoleSex.MALE;
        ClickChangePoem();
        m_maleT.localScale = Vector3.one;
        // The unselected button shrinks to 0.9 of full size, marking the selection.
        m_femaleT.localScale = Vector3.one * 0.9f;
        m_maskT.localPosition = m_maleT.localPosition + m_maskOffset;
    }

    public void ClickFemale()
    {
        Game.GetAudioManager().PlayUIAudio(ResCommon.AudioCommon.CLICK_SPLIT);
        Game.GetAudioManager().PlayUIAudio(AudioDefine.FEMALE_OF_HERO);
        m_lastSelectSex = RoleSex.FEMALE;
        ClickChangePoem();
        m_maleT.localScale = Vector3.one * 0.9f;
        m_femaleT.localScale = Vector3.one;
        m_maskT.localPosition = m_femaleT.localPosition + m_maskOffset;
    }

    /// <summary>
    /// Both poem sprites are reset to alpha 0. Only the selected poem's alpha tween is enabled and
    /// restarted from its beginning, so it fades in again on every switch.
    /// </summary>
    private void ClickChangePoem()
    {
        if (m_lastSelectSex == RoleSex.MALE)
        {
            m_MalePoem.SetActive(true);
            m_FeMalePoem.SetActive(false);
            m_MalePoemUISprite.color = new Color(1, 1, 1, 0f);
            m_FeMalePoemUISprite.color = new Color(1, 1, 1, 0f);
            m_MalePoemTweenAlpha.enabled = true;
            m_MalePoemTweenAlpha.ResetToBeginning();
            m_MalePoemTweenAlpha.PlayForward();
            m_FeMalePoemTweenAlpha.enabled = false;
        }
        else if (m_lastSelectSex == RoleSex.FEMALE)
        {
            m_MalePoem.SetActive(false);
            m_FeMalePoem.SetActive(true);
            m_MalePoemUISprite.color = new Color(1, 1, 1, 0f);
            m_FeMalePoemUISprite.color = new Color(1, 1, 1, 0f);
            m_MalePoemTweenAlpha.enabled = false;
            m_FeMalePoemTweenAlpha.enabled = true;
            m_FeMalePoemTweenAlpha.ResetToBeginning();
            m_FeMalePoemTweenAlpha.PlayForward();
        }
    }

    public void OnClickCreateRole()
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        GameServerProxy proxy = Facade.Instance.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
        if (proxy != null)
        {
            // Sends 1 for male or 2 for female, with the user id as text.
            proxy.SendReqCreateRole((uint)m_lastSelectSex, proxy.UserID.ToString());
        }
    }
}
