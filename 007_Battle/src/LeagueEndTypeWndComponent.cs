/*
 * Plays the league end animation and then waits for a click to leave. ShowLeagueEnd sets the
 * message, picks the gate or inner-city panel from LeagueFightProxy.m_cityType and starts a
 * coroutine that reveals the panel's sprite and then its label. Only then does AnimEnd show the
 * button and label panels and hook the click on winBack. MSGConfirm closes the window and lets
 * LeagueFightProxy handle the result.
 */
using UnityEngine;
using System.Collections;

//结束界面
public class LeagueEndTypeWndComponent : MonoBehaviour
{
    public UILabel tips;
    private ShowEndCallBack mCallBack;
    private GameObject titleObj;
    public GameObject buttonPanel;
    public GameObject LabelPanel;
    public GameObject winBack;
    public GameObject Gate;
    public GameObject Innercity;
    void Start()
    {

    }


    // Update is called once per frame
    void Update()
    {
    }

    public void ShowLeagueEnd(string text)
    {
        // Escaped line breaks in the text become real ones: a message written as Victory,
        // backslash, n, Return shows on two lines.
        tips.text = string.Format("{0}", text).Replace("\\n", "\n");
        // The whole animation and its sounds run only while titleObj is null.
        if (titleObj == null)
        {
            if (LeagueFightProxy.m_cityType == LeagueFightProxy.CityType.Gate)
            {
                ShowGate();
            }
            else
            {
                ShowInnercity();
            }
            Game.GetAudioManager().PlayUIAudio(1009, 0);
            Game.GetAudioManager().PlayUIAudio(700003, 0);
        }
    }

    IEnumerator _playInnercityAnim(float delayTime)
    {
        // Both panel coroutines share this timing: the sprite appears after delayTime (0.3 s as
        // started), the label 0.3 s later, so winBack accepts clicks about 0.6 s after the screen
        // opens.
        yield return new WaitForSeconds(delayTime);
        UISprite spr = PublicFunction.GetComponentByLocalPath<UISprite>(Innercity, "Sprite");
        spr.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3F);
        UILabel la = PublicFunction.GetComponentByLocalPath<UILabel>(Innercity, "Label");
        la.gameObject.SetActive(true);
        AnimEnd();
    }

    private void ShowGate()
    {
        Gate.gameObject.SetActive(true);
        StartCoroutine(_playGateAnim(0.3F));
    }

    private void ShowInnercity()
    {
        Innercity.SetActive(true);
        StartCoroutine(_playInnercityAnim(0.3F));
    }
    IEnumerator _playGateAnim(float delayTime)
    {
        yield return new WaitForSeconds(delayTime);
        UISprite spr = PublicFunction.GetComponentByLocalPath<UISprite>(Gate, "Sprite");
        spr.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3F);
        UILabel la = PublicFunction.GetComponentByLocalPath<UILabel>(Gate, "Label");
        la.gameObject.SetActive(true);
        AnimEnd();
    }


    private void AnimEnd()
    {
        NGUITools.SetActive(buttonPanel, true);
        NGUITools.SetActive(LabelPanel, true);
        // The click handler is attached only here, so the screen cannot be dismissed before the
        // animation finishes.
        UIEventListener.Get(winBack).onClick = MSGConfirm;
    }
    private void MSGConfirm(GameObject go)
    {
        Game.GetUIManager().CloseWnd(LeagueEndTypeWnd.NAME, false);
        LeagueFightProxy pLFP = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;
        pLFP.WhenClickYes();
        if (titleObj != null)
        {
            Destroy(titleObj);
        }
    }

    public delegate void ShowEndCallBack();
}
