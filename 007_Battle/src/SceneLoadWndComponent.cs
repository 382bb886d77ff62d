/*
 * Runs the loading screen's visuals. Start copies every loading tip into a list, resets the slider
 * and label, and schedules a tip rotation every TimeChange seconds, starting at once. It also
 * shows one of two background textures, chosen at random. Each rotation picks a random tip,
 * rerolls a limited number of times to avoid showing the previous tip again, remembers the pick,
 * and shows the localized text of the tip.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;

public class SceneLoadWndComponent : MonoBehaviour
{
    public UISlider slider;
    public UILabel mLabel;
    /// <summary>
    /// Interval in seconds between tip changes. It is read once, in Start, by InvokeRepeating.
    /// </summary>
    public int TimeChange = 1;
    private Dictionary<int, LoadingTips> LoadingTipDic = new Dictionary<int, LoadingTips>();
    private List<LoadingTips> LoadingTiplist = new List<LoadingTips>();
    /// <summary>
    /// Index of the tip shown last. It starts at -1 so the first pick is never treated as a repeat.
    /// </summary>
    private int Ranold = -1;

    public SceneLoadWndComponent() { }

    void Start()
    {
        LoadingTipDic = DBStore.instance.LoadingTipsDic();
        foreach (LoadingTips temp in  LoadingTipDic.Values) 
        {
            LoadingTiplist.Add(temp);
        }
        if (slider != null)
        {
            slider.value = 0f;
        }
        mLabel.text = null;
        // The method is invoked by name, so renaming oneSecondRun without updating this string
        // stops the tip rotation.
        InvokeRepeating("oneSecondRun", 0, TimeChange);

        UIAnchor Anchor = PublicFunction.GetComponentByLocalPath<UIAnchor>(gameObject, "BG/Anchor");
        UISprite SprTip = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "BG/Anchor/SprTip");
        UISprite SprNPC = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "BG/Anchor1/SprNPC");
        GameObject Texture1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "BG/AnchorBG/Texture1").gameObject;
        GameObject Texture2 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "BG/AnchorBG/Texture2").gameObject;
        // Integer Random.Range excludes its upper bound, so ran is 0 or 1 and the two branches
        // cover every case.
        int ran = UnityEngine.Random.Range(0, 2);
        if (ran == 0)
        {
            Texture1.SetActive(false);
            Texture2.SetActive(true);
        }
        else if (ran == 1)
        {
            Texture1.SetActive(true);
            Texture2.SetActive(false);
        }
    }

    void Update() { }

    private void oneSecondRun()
    {
        int ran = UnityEngine.Random.Range(0, LoadingTiplist.Count);
        // Rerolls at most ten times when the pick equals the previous one. With two tips, a repeat
        // still survives with probability 1/2^11. With one tip, the same index is always shown.
        for (int i = 0; i < 10; i++)
        {
            if (Ranold == ran)
            {
                ran = UnityEngine.Random.Range(0, LoadingTiplist.Count);
            }
            else
            {
                break;
            }
        }
        Ranold = ran;
        mLabel.text = Game.GetLanguageByKey(LoadingTiplist[ran].TipsDes);
    }

}
