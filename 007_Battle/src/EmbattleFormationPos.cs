/*
 * Holds the hero and slot data for one formation slot and makes its effect object blink. It does
 * this by chaining two TweenAlpha components: EffOne starts the cycle and EffOver repeats it while
 * a count remains.
 */
using System.Collections.Generic;
using UnityEngine;

//阵型位置控制
public class EmbattleFormationPos : MonoBehaviour {

    [HideInInspector]
    public int mtid = 0;
    [HideInInspector]
    public ulong muid = 0;
    public GameObject eff;

    /// 英雄ico
    public UISprite noIcon;
    /// 拖动的图标
    public GameObject item;

    /// 阵型位置
    public int pos;

    private float num = 0;//阵法图标闪烁次数

    void Start () {
    }
	
	void Update () {
	}

    private List<TweenAlpha> efflist = new List<TweenAlpha>();
    /// <summary>
    /// 播放阵型图标闪烁
    /// </summary>
    public void EffOne(float time)
    {
        // Each cycle fades in over 0.1 s, then fades out after a 0.1 s delay. EffOne(3) gives
        // three blinks as num goes 3, 2, 1, 0.
        num = time;

        for (int i = 0; i < efflist.Count; i++)
        {
            // Destroying the earlier tweens first keeps two blink chains from overlapping on the
            // same object.
            Destroy(efflist[i]);
        }
        efflist.Clear();

        TweenAlpha ta1 = eff.AddComponent<TweenAlpha>();
        ta1.to = 1;
        ta1.from = 0;
        ta1.duration = 0.1f;
        efflist.Add(ta1);
        
        TweenAlpha ta2 = eff.AddComponent<TweenAlpha>();
        ta2.to = 0;
        ta2.from = 1;
        ta2.duration = 0.1f;
        ta2.delay = 0.1f;
        ta2.SetOnFinished(EffOver);
        efflist.Add(ta2);
    }

    public void EffOver()
    {
        num--;

        for (int i = 0; i < efflist.Count; i++)
        {
            Destroy(efflist[i]);
        }
        efflist.Clear();
        // A count at or below zero ends the chain, so EffOne(0) still shows one blink.
        if (num > 0)
        {
            TweenAlpha ta1 = eff.AddComponent<TweenAlpha>();
            ta1.to = 1;
            ta1.from = 0;
            ta1.duration = 0.1f;
            efflist.Add(ta1);

            TweenAlpha ta2 = eff.AddComponent<TweenAlpha>();
            ta2.to = 0;
            ta2.from = 1;
            ta2.duration = 0.1f;
            ta2.delay = 0.1f;
            ta2.SetOnFinished(EffOver);
            efflist.Add(ta2);
        }
    }
}
