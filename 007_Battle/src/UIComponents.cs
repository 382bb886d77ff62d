using System.Collections.Generic;
using UnityEngine;

// Small components the windows find on their prefabs. They keep the references and state the
// window code reads and writes.

/// <summary>The ranking panel of the camp resource window; the window shows and hides it.</summary>
public class CampResRanking : MonoBehaviour
{
}

/// <summary>A particle effect that re-initialises itself while mInitFlag is false.</summary>
public class PFixParticle : MonoBehaviour
{
    public bool mInitFlag = false;
}

/// <summary>Spring movement of a scroll panel; windows remove it before moving the panel themselves.</summary>
public class PSpringPosition : MonoBehaviour
{
}

/// <summary>The explanation panel of the hero trial window.</summary>
public class UI_ExplainoInfoWnd : MonoBehaviour
{
}

/// <summary>The exploit shop panel of the hero trial window.</summary>
public class UI_ExploitShopWnd : MonoBehaviour
{
}

/// <summary>A formation slot of the trial line-up: which hero (uid, tid) stands at pos.</summary>
public class TrialEmbattleItemMove : MonoBehaviour
{
    public UI_TrialFightWnd tfw;
    public int pos;
    public int tid;
    public ulong uid;
}

/// <summary>One hero card of the trial and camp line-ups: name, hp bar, anger bar, death mark.</summary>
public class TrialHeroItem : MonoBehaviour
{
    public ulong uid;
    public int tid;
    public int pos;
    public new UILabel name;
    public UISlider hp;
    public UISlider anger;
    public UISprite angerBg;
    public UISprite die;
    public UISprite moveSp;
    public GameObject clone;
    /// <summary>The anger at which the bar is full.</summary>
    public int maxAnger = 100;

    public void AngerValue(int value)
    {
        if (anger != null)
            anger.value = maxAnger > 0 ? Mathf.Clamp01((float)value / maxAnger) : 0f;
    }
}

/// <summary>
/// The town camera. MajorMoveto centres it on the named building and returns the building's screen
/// position, where the guide then puts its hand.
/// </summary>
public class MajorMoveCamera : MonoBehaviour
{
    public Vector3 MajorMoveto(string buildName)
    {
        GameObject build = GameObject.Find(buildName);
        Camera cam = GetComponent<Camera>();
        if (build == null || cam == null)
            return Vector3.zero;
        Vector3 pos = transform.position;
        pos.x = build.transform.position.x;
        transform.position = pos;
        return cam.WorldToScreenPoint(build.transform.position);
    }
}

/// <summary>The selection marker of the main city: it sits on the building under the pointer.</summary>
public class MajorSelectObject : MonoBehaviour
{
    private MajorDoorplate mDoorplate;

    public void Init(MajorDoorplate doorplate)
    {
        mDoorplate = doorplate;
        gameObject.SetActive(false);
    }

    public void CheckMouseEnter(string name)
    {
        if (mDoorplate == null || mDoorplate.m_modelTransforms == null)
            return;
        foreach (Transform t in mDoorplate.m_modelTransforms)
        {
            if (t != null && t.name == name)
            {
                transform.position = t.position;
                gameObject.SetActive(true);
                return;
            }
        }
    }

    public void CheckMouseExit()
    {
        gameObject.SetActive(false);
    }
}

/// <summary>
/// The postman of the main city. It shows the mail sign while there is unread mail (OpenPost /
/// ClosePost) and the snowman sign while a snowman answer waits. isOpen remembers the mail state
/// while no postman exists.
/// </summary>
public class MajorPostManHandle : MonoBehaviour
{
    public static bool isOpen = false;
    private static MajorPostManHandle instance;
    public GameObject postSign;
    public GameObject snowManSign;

    public static MajorPostManHandle GetMajorPostManHandle()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
        if (postSign != null)
            postSign.SetActive(isOpen);
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    public void OpenPost()
    {
        if (postSign != null)
            postSign.SetActive(true);
    }

    public void ClosePost()
    {
        if (postSign != null)
            postSign.SetActive(false);
    }

    public void SnowManState(bool show)
    {
        if (snowManSign != null)
            snowManSign.SetActive(show);
    }
}

/// <summary>The path a camp-battle team walks: its nodes, filled by HRSceneCampNewBattleWndComponent.</summary>
public class MajorNPCDrawPath : MonoBehaviour
{
    public Transform[] controlPath;
}

/// <summary>
/// The highlight of a legion-city building: InitMy hides it, the pointer entering the building's
/// collider shows it and leaving hides it again. The highlight is the child named "Selected".
/// </summary>
public class MajorShowSelected : MonoBehaviour
{
    public GameObject selected;

    public void InitMy()
    {
        if (selected == null)
        {
            Transform t = transform.Find("Selected");
            if (t != null)
                selected = t.gameObject;
        }
        CheckMouseExit();
    }

    public void CheckMouseEnter()
    {
        if (selected != null)
            selected.SetActive(true);
    }

    public void CheckMouseExit()
    {
        if (selected != null)
            selected.SetActive(false);
    }
}

/// <summary>
/// A sprite animation over an explicit list of sprite names (mSpriteNames), shown on the UISprite
/// of the same object at framesPerSecond, looping. Reset starts it again from the first name.
/// </summary>
public class UISpriteAnimationEx : MonoBehaviour
{
    public int framesPerSecond = 30;
    public List<string> mSpriteNames = new List<string>();
    int mIndex;
    float mDelta;

    public void Reset()
    {
        mIndex = 0;
        mDelta = 0f;
        UISprite sprite = GetComponent<UISprite>();
        if (sprite != null && mSpriteNames.Count > 0)
            sprite.spriteName = mSpriteNames[0];
    }

    void Update()
    {
        if (framesPerSecond <= 0 || mSpriteNames.Count == 0)
            return;
        mDelta += Time.deltaTime;
        float rate = 1f / framesPerSecond;
        while (mDelta >= rate)
        {
            mDelta -= rate;
            mIndex = (mIndex + 1) % mSpriteNames.Count;
            GetComponent<UISprite>().spriteName = mSpriteNames[mIndex];
        }
    }
}
