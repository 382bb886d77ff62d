/*
 * Plays a star-rating animation on a fixed list of UISprites, using iTween. Show and ShowMountStar
 * first hide every star and the spark. Show then makes each requested star drop in from six times
 * its size while fading in. ShowMountStar lays the stars out and animates only the last one. Each
 * animated star gets a ShowStarSpriteEnd coroutine that adds a spark copy and, for the last star,
 * calls the end callback. AllGoToEnd removes the tweens and shows the stars at rest; its flag
 * makes pending coroutines skip their sparks and callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 星星飞行动画管理类
/// </summary>
public class FlyStarAnimComponent : MonoBehaviour
{
	public delegate void EndCallBack();

	/// <summary>
	/// 用uisprite显示的图片数组
	/// </summary>
	public List<UISprite> starSprites = new List<UISprite>();

	/// <summary>
	/// 亮起每个亮起闪光特效的间隔时间
	/// </summary>
	public float starDelay = 0.5f;
	/// <summary>
	/// 每个亮起闪光特效的大小变化持续时间
	/// </summary>
	public float starScaleTime = 0.5f;

	public iTween.EaseType starScaleEaseType = iTween.EaseType.easeOutElastic;

	public GameObject starSpark;

	private EndCallBack endCallBack;

	private int showStarCount = 0;

	private bool mAllGoToEnd = false;

	void Start()
	{
		
	}

	void Update()
	{
		
	}

	/// <summary>
	/// star must not exceed starSprites.Count, because unlike Show this method does not clamp it.
	/// </summary>
	public void AllGoToEnd(int star)
	{
		mAllGoToEnd = true;
		for (int i = 0; i < star; i++)
		{
			if (starSprites[i].gameObject.GetComponents<iTween>() != null)
			{
				iTween[] itfadeStar = starSprites[i].gameObject.GetComponents<iTween>();
				foreach (iTween item in itfadeStar)
				{
					Destroy(item);
				}
				itfadeStar = null;
			}
			starSprites[i].gameObject.transform.localScale = new Vector3(1,1,1);
			starSprites[i].color = new Color32(255, 255, 255, 255);
			starSprites[i].gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// 显示指定数量的星星
	/// </summary>
	/// <param name="star"></param>
	/// <param name="endCallBack"></param>
	public void Show(int star, EndCallBack endCallBack = null)
	{
		this.endCallBack = endCallBack;
		if (star > starSprites.Count)
		{
			star = starSprites.Count;
		}
		showStarCount = star;
		NGUITools.SetActive(starSpark, false);
		for (int i = 0; i < starSprites.Count; i++)
		{
			NGUITools.SetActive(starSprites[i].gameObject, false);
		}

		// With starDelay 0.5, the third star (i = 2) starts fading at 1 s and scaling at 1.05 s,
		// so its 0.05 s fade ends just as the scale-down begins.
		for (int i = 0; i < star; i++)
		{
				starSprites[i].gameObject.transform.localScale = new Vector3(6,6,6);
				starSprites[i].color = new Color32(255, 255, 255, 0);

			NGUITools.SetActive(starSprites[i].gameObject, true);
			Hashtable fadetable = new Hashtable();
			fadetable.Add("alpha", 1f);
			fadetable.Add("delay", starDelay * i);
			fadetable.Add("time", 0.05f);
			fadetable.Add("easetype", iTween.EaseType.linear);
			fadetable.Add("islocal", true);
			fadetable.Add("loopType", "none");
			iTween.FadeTo(starSprites[i].gameObject, fadetable);

			Hashtable moveTable = new Hashtable();
			moveTable.Add("scale", Vector3.one);
			moveTable.Add("delay", 0.05f + starDelay * i);
			moveTable.Add("time", starScaleTime);
			moveTable.Add("easetype", starScaleEaseType);
			moveTable.Add("islocal", true);
			moveTable.Add("loopType", "none");
			iTween.ScaleTo(starSprites[i].gameObject, moveTable);

			StartCoroutine(ShowStarSpriteEnd(i));
		}
	}

	public void ShowMountStar(int star)
	{
		if (star > starSprites.Count)
		{
			star = starSprites.Count;
		}
		ShowStar(star);
		showStarCount = star;
		NGUITools.SetActive(starSpark, false);
		for (int i = 0; i < starSprites.Count; i++)
		{
			NGUITools.SetActive(starSprites[i].gameObject, false);
		}

		for (int i = 0; i < star; i++)
		{

			starSprites[i].gameObject.transform.localScale = new Vector3(6, 6, 6);
			starSprites[i].color = new Color32(255, 255, 255, 0);

			NGUITools.SetActive(starSprites[i].gameObject, true);

			// Only the last star animates, with no per-star delay; the earlier ones appear at full
			// size and alpha at once.
			if (i == (star - 1))
			{
				Hashtable fadetable = new Hashtable();
				fadetable.Add("alpha", 1f);
				fadetable.Add("delay", 0);
				fadetable.Add("time", 0.05f);
				fadetable.Add("easetype", iTween.EaseType.linear);
				fadetable.Add("islocal", true);
				fadetable.Add("loopType", "none");
				iTween.FadeTo(starSprites[i].gameObject, fadetable);

				Hashtable moveTable = new Hashtable();
				moveTable.Add("scale", Vector3.one);
				moveTable.Add("delay", 0.05f);
				moveTable.Add("time", starScaleTime);
				moveTable.Add("easetype", starScaleEaseType);
				moveTable.Add("islocal", true);
				moveTable.Add("loopType", "none");
				iTween.ScaleTo(starSprites[i].gameObject, moveTable);

				StartCoroutine(ShowStarSpriteEnd(i));
			}
			else
			{
				starSprites[i].alpha = 1;
				starSprites[i].transform.localScale = Vector3.one;
			}
			
		}
	}
	
	public IEnumerator ShowStarSpriteEnd(int i)
	{
		// With starScaleTime 0.5 and starDelay 0.5, star 2 sparks at 0.333 + 1.0 = 1.333 s. If it
		// is the last star, it calls back 0.3 s later, at about 1.633 s.
		yield return new WaitForSeconds(starScaleTime * 2 / 3 + i * starDelay);
		if (mAllGoToEnd == false)
		{
			if (starSpark != null)
			{
				NGUITools.SetActive(starSpark, false);

				// AddChild instantiates a copy of starSpark under the star, so the template stays
				// hidden and only the copy is activated.
				GameObject spark = NGUITools.AddChild(starSprites[i].gameObject, starSpark);
				NGUITools.SetActive(starSpark, false);
				NGUITools.SetActive(spark, true);
			}
		}

		yield return new WaitForSeconds(0.3f);
		if (mAllGoToEnd == false)
		{
			if (i == showStarCount - 1 && endCallBack != null)
			{
				endCallBack();
			}
		}
	}

	private void ShowStar(int star)
	{
		// Places every sprite 40 units apart, with an offset that depends on whether the shown
		// count is even or odd. For 5 sprites and star 3, half is 80 and halfStar is 1, giving x
		// positions 40, 80, 120, 160 and 200.
		int half = starSprites.Count/2 * 40;
		int halfStar = star/2;
		for (int i = 0; i < starSprites.Count; i++)
		{
			if (star%2 == 0)
			{
				starSprites[i].transform.localPosition = new Vector3(half - 20 - 40*(halfStar - 1) + i * 40, 0, 0);
			}
			else
			{
				starSprites[i].transform.localPosition = new Vector3(half - 40 * halfStar + i * 40, 0, 0);
			}
		}
	}

}
