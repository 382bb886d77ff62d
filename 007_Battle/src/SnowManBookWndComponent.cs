/*
 * Shows a two-page book of snowman questions with their answers, for one of two question types,
 * and pages through it. Init collects the type's questions into a dictionary keyed from 1.
 * handleBook then fills each page's table with alternating question and answer labels until their
 * summed height reaches MAXLENGTH, and Recurtion clones extra labels once the table's existing
 * ones are used up. Each page's starting entry is stored in pageDic as pages are filled, so later
 * flips can redraw any page already reached. The two type buttons save the current type's paging
 * state into a TempTypeData and then restore or build the other type; the paging buttons run the
 * effec coroutine, which redraws both pages between fades.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using CALNEREN.Common.View;
using SanGuo.DB;
using SanGuo.Protocol;
using ProtoBuf;
using System;
using CALNEREN.Common.View.Events;
using CALNEREN.Common.Interface;
using CALNEREN.Interfaces;
using CALNEREN.Context.Interfaces;
using CALNEREN.Common.Patterns.Command;
using CALNEREN.Patterns;
using CALNEREN.Common.Patterns.Mediator;

public class SnowManBookWndComponent : MonoBehaviour {
	
	/// <summary>
	/// Height budget for one page: each shown label adds its height plus 5. The label that brings
	/// the total to MAXLENGTH or more is hidden and begins the next page instead.
	/// </summary>
	const int MAXLENGTH = 372;
	
	public GameObject m_leftObj;
	
	public GameObject m_rightObj;
	
	public UILabel m_labelQues;
	
	public UILabel m_labelAns;
	
	public GameObject m_sanguoBtn;
	
	public GameObject m_elopeBtn;

	public GameObject m_closeBtn;

	public GameObject m_pagingLeftBtn;
	
	public GameObject m_pagingRightBtn;
	
	public UISpriteAnimation m_animaObj;

	/// <summary>
	/// Where a page starts: startDicID is the questionDic key of its first entry. lastIsAns true
	/// means that entry is shown as a question, false means it is shown as its answer.
	/// </summary>
	[System.Serializable]
	public class PageInfo{
		
		//init index id of this page
		public int startDicID;
		
		//the last label is question or answer
		public bool lastIsAns;
	}

	/// <summary>
	/// Saved paging state of one type, so switching back restores the same spread instead of
	/// rebuilding it; hasGet tells whether questionDic here has been filled.
	/// </summary>
	public class TempTypeData{
		
		public Dictionary<int,SnowmanQuestion> questionDic ;
		
		public Dictionary<int,PageInfo> pageDic;
		
		public int pageId = 1;
		
		public int pageIdTemp = 1;
		
		public bool hasGet;
		
		public bool isOver;
	}
	
	private TempTypeData sanguoData = new TempTypeData();
	
	private TempTypeData elopeData = new TempTypeData();
	
	/// <summary>
	/// Tells effec which way to flip: true forward, false back.
	/// </summary>
	private bool rightToLeft;
	
	/// <summary>
	/// Set when filling a page runs past the last question; while it is set, the right paging
	/// button only sends a notice.
	/// </summary>
	private bool isOver;
	
	/// <summary>
	/// Highest page number whose start is recorded in pageDic.
	/// </summary>
	private int pageId = 1;
	
	/// <summary>
	/// Page number that a forward flip puts on the left: with pages n and n+1 shown it is n+2, so
	/// after Init it is 3.
	/// </summary>
	private int pageIdTemp = 1;
	
	/// <summary>
	/// False while a flip or a type load is running, so clicks are ignored until it finishes.
	/// </summary>
	private bool clickHandleOver = true;
	
	/// <summary>
	/// Running height of the page being filled; handleBook resets it to 0 when done.
	/// </summary>
	private int labelLength = 0;
	
	private Dictionary<int,SnowmanQuestion> questionDic = new Dictionary<int,SnowmanQuestion>();
	
	private Dictionary<int,PageInfo> pageDic = new Dictionary<int,PageInfo>();
	
	private int curType;
	
	// Use this for initialization
	void Start () {
		
		UIEventListener.Get (m_elopeBtn).onClick = onClickElope;
		
		UIEventListener.Get (m_sanguoBtn).onClick = onClickSanGuo;
		
		UIEventListener.Get (m_pagingLeftBtn).onClick = onClickPagingLeft;
		
		UIEventListener.Get (m_pagingRightBtn).onClick = onClickPagingRight;
	}
	
	/// <summary>
	/// Rebuilds the book for type from page 1. isFirst clears both saved flags, so each type is
	/// reloaded from the database on its next switch rather than restored.
	/// </summary>
	public void Init(int type,bool isFirst)
	{
		if(isFirst)
		{
			sanguoData.hasGet = false;
			elopeData.hasGet = false;
		}
		
		curType = type;
		
		pageDic.Clear();
		
		int id = 1;
		
		questionDic.Clear();
		
		isOver = false;
		
		labelLength = 0;
		
		typeBtnState(type);
		
		// Keys follow the database enumeration order, so with three matching questions they are 1,
		// 2 and 3, and page 1 starts at key 1 with a question.
		foreach (SnowmanQuestion item in DBStore.instance.SnowmanQuestionDic().Values) {
			
			if (item.Type == type)
			{
				questionDic[id] = item;
				id ++;
			}
		}
		
		int startID = 1;
		
		pageId = 1;
		
		bool lastIsAns = true;
		
		PageInfo pageInfo = new PageInfo();
		
		pageInfo.startDicID = startID;
		
		pageInfo.lastIsAns = lastIsAns;
		
		pageDic[pageId] = pageInfo;
		
		pageIdTemp = pageId + 2;
 		
		// Filling page 1 records page 2's start in pageDic, and the right page needs that entry
		// before it can be drawn.
		handleBook(m_leftObj,1);
		
		handleBook(m_rightObj,2);
		
		clickHandleOver = true;
	}
	
	/// <summary>
	/// The selected type's button is tinted and the other is set to white.
	/// </summary>
	private void typeBtnState(int type)
	{
		if (type == 1) {
			
			m_elopeBtn.GetComponentInChildren<UISprite>().color = new Color(1,1,1);
			m_sanguoBtn.GetComponentInChildren<UISprite>().color = new Color(162/255f, 132/255f, 1);
		}else{
			
			m_sanguoBtn.GetComponentInChildren<UISprite>().color = new Color(1,1,1);
			m_elopeBtn.GetComponentInChildren<UISprite>().color = new Color(162/255f, 132/255f, 1);
		}
	}
	
	/// <summary>
	/// Draws page pageid into obj. It reads the page's start from pageDic, which must already hold
	/// pageid, then writes the labels and records where the next page starts.
	/// </summary>
	private void handleBook(GameObject obj,int pageid)
	{
		UILabel pageNumber = PublicFunction.FindChildByNameInTager(obj,"page").GetComponent<UILabel>();
		
		pageNumber.text = string.Format("[b]-{0}-",pageid);
		
		int id = pageDic[pageid].startDicID;
		
		bool lastisans = pageDic[pageid].lastIsAns;
		
		UITable tabel = PublicFunction.FindChildByNameInTager(obj,"Tabel").GetComponent<UITable>();
		
		if(tabel == null)
		{
			return;
		}
		
		// Labels created earlier by Recurtion stay under the table, so this loop reuses them on
		// later draws.
		for(int i = 0; i < tabel.transform.childCount; i++)
		{
			UILabel qusOrAns = tabel.transform.GetChild(i).GetComponent<UILabel>();
			
			if(labelLength < MAXLENGTH)
			{
			
				if(questionDic.ContainsKey(id))
				{
					SnowmanQuestion snowQuestion = questionDic[id];
					
					qusOrAns.gameObject.SetActive(true);
					
					// Question label: lastisans flips only if the label fits, so an overflowing
					// entry is retried at the top of the next page.
					if(lastisans)
					{
						qusOrAns.text = "[b]"+ snowQuestion.Question;
						
						qusOrAns.color = new Color(79.0f/255,57.0f/255,44.0f/255);
						
						labelLength += qusOrAns.height + 5;
						
						if(labelLength >= MAXLENGTH)
						{
							qusOrAns.gameObject.SetActive(false);
						}else{
							
							qusOrAns.gameObject.SetActive(true);
							
							lastisans = false;
						}
						
					}else
					{
						// Answer label: id moves on to the next question only when the label fits.
						qusOrAns.text = Game.GetLanguageByKey("Snowman10000023") + snowQuestion.Answer;
						
						qusOrAns.color = new Color(209.0f/255,93/255f,0);
						
						labelLength += qusOrAns.height + 5;
						
						if(labelLength >= MAXLENGTH)
						{
							qusOrAns.gameObject.SetActive(false);
						}else{
							
							qusOrAns.gameObject.SetActive(true);
							
							id ++;
							
							lastisans = true;
							
						}
					}
				}
				else
				{
					// No question has this key: the remaining labels are hidden and the book is
					// marked finished.
					qusOrAns.gameObject.SetActive(false);
					
					isOver = true;
				}
			}else
			{
				qusOrAns.gameObject.SetActive(false);
			}
		}
		
		// Only the furthest page drawn adds a new entry, so redrawing an earlier page leaves
		// recorded starts unchanged. Example: drawing page 2 with pageId 2 and no page 3 entry
		// raises pageId to 3 and stores page 3's start.
		if (pageid >= pageId && !pageDic.ContainsKey(pageId + 1))
		{
			pageId ++;
			
			PageInfo pageInfo = new PageInfo();
			
			pageInfo.startDicID = id;
			
			pageInfo.lastIsAns = lastisans;
			
			pageDic[pageId] = pageInfo;
		}
		
		// Continues past the table's existing labels with cloned ones while height remains.
		Recurtion(tabel,pageid,id,lastisans);
		
		tabel.Reposition();
		
		labelLength = 0;
	}
	
	//因为问题和答案是在一个Label显示 可能字数过多的情况下 一个label显示不了 另作处理
	//具体做法就是通过 动态创建label的方法 如果真的创建不了的话 再重新
	private void Recurtion(UITable tabel,int pageid,int tid, bool lastisans)
	{
		// Adds one cloned question or answer label per call and calls itself while height remains,
		// so the recursion depth equals the number of labels added. It stops when the budget is
		// spent or the questions run out.
		GameObject obj = null;

		if(labelLength < MAXLENGTH)
		{
			if(questionDic.ContainsKey(tid))
			{
				SnowmanQuestion snowQuestion = questionDic[tid];
				
				if(lastisans)
				{
					obj = NGUITools.AddChild(tabel.gameObject,m_labelQues.gameObject);
					
					obj.SetActive(true);
					
					obj.transform.localPosition = Vector3.zero;
					
					obj.GetComponent<UILabel>().text = "[b]"+ snowQuestion.Question;
										
					obj.GetComponent<UILabel>().color = new Color(79.0f/255,57.0f/255,44.0f/255);
					
					labelLength += obj.GetComponent<UILabel>().height + 5;
					
					if(labelLength >= MAXLENGTH)
					{
						obj.gameObject.SetActive(false);
					}else{
						
						obj.gameObject.SetActive(true);
						
						lastisans = false;
					}
					
				}else
				{
					obj = NGUITools.AddChild(tabel.gameObject,m_labelAns.gameObject);
					
					obj.SetActive(true);
					
					obj.transform.localPosition = Vector3.zero;
					
					obj.GetComponent<UILabel>().text = Game.GetLanguageByKey("Snowman10000023") + snowQuestion.Answer;
										
					obj.GetComponent<UILabel>().color = new Color(209.0f/255,93/255f,0);
					
					labelLength += obj.GetComponent<UILabel>().height + 5;
				
					if(labelLength >= MAXLENGTH)
					{
						obj.gameObject.SetActive(false);
					}else{
						
						obj.gameObject.SetActive(true);
						
						tid ++;
						
						lastisans = true;
						
					}
				}
			}
			else
			{
				isOver = true;
				
				return;
			}
			
			
			// The next page's start is updated only if it is already recorded, so it follows the
			// label just added.
			if(pageDic.ContainsKey(pageid + 1))
			{	
				PageInfo pageInfo = new PageInfo();
				
				pageInfo.startDicID = tid;
				
				pageInfo.lastIsAns = lastisans;
				
				pageDic[pageid + 1] = pageInfo;
			}
			
			if(labelLength < MAXLENGTH)
			{
				Recurtion(tabel,pageid,tid,lastisans);
			}
		}
	}


	/// <summary>
	/// Switches to type 2. It saves type 1's state into sanguoData, then either builds type 2 with
	/// Init or restores elopeData and redraws the spread that was showing.
	/// </summary>
	void onClickElope(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(700007, 0);

		// The click sound plays even when the switch is ignored.
		if(!clickHandleOver || curType == 2) return;
		
		sanguoData.pageDic = new Dictionary<int, PageInfo>();
		
		// pageDic is cloned on every save so pages reached since the last save are kept, while the
		// question list is copied only on the first save.
		sanguoData.pageDic = PublicFunction.Clone<Dictionary<int, PageInfo>>(pageDic);
		
		if(!sanguoData.hasGet)
		{
			sanguoData.questionDic = new Dictionary<int, SnowmanQuestion>(PublicFunction.Clone<Dictionary<int, SnowmanQuestion>>(questionDic));
			
			sanguoData.pageId = pageId;
			
			sanguoData.pageIdTemp = pageIdTemp;
			
			sanguoData.hasGet = true;
			
			sanguoData.isOver = isOver;
		}else{
			
			sanguoData.pageId = pageId;
			
			sanguoData.pageIdTemp = pageIdTemp;
			
			sanguoData.isOver = isOver;
		}
		
		if (!elopeData.hasGet)
		{
			// Init sets clickHandleOver back to true when it ends.
			clickHandleOver = false;
			
			Init(2,false);
		}else{
			curType = 2;
			
			typeBtnState(curType);
			
			questionDic = elopeData.questionDic;
		
			pageDic = elopeData.pageDic;
			
			pageId = elopeData.pageId;
			
			pageIdTemp = elopeData.pageIdTemp;
			
			isOver = elopeData.isOver;
			
			// With pageIdTemp at n+2 the shown pages were n and n+1; for example, pageIdTemp 5
			// redraws pages 3 and 4.
			handleBook(m_leftObj,pageIdTemp - 2);
		
			handleBook(m_rightObj,pageIdTemp - 1);
			
			clickHandleOver = true;
		}
  	}
	
	/// <summary>
	/// Mirror of onClickElope: saves type 2's state into elopeData and shows type 1.
	/// </summary>
	void onClickSanGuo(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(700007, 0);
		
		if(!clickHandleOver || curType == 1) return;
		
		elopeData.pageDic = new Dictionary<int, PageInfo>();
		
		elopeData.pageDic = PublicFunction.Clone<Dictionary<int, PageInfo>>(pageDic);
		
		if(!elopeData.hasGet)
		{
			elopeData.questionDic = new Dictionary<int, SnowmanQuestion>(PublicFunction.Clone<Dictionary<int, SnowmanQuestion>>(questionDic));
			
			elopeData.pageId = pageId;
			
			elopeData.pageIdTemp = pageIdTemp;
			
			elopeData.hasGet = true;
			
			elopeData.isOver = isOver;
		}else{
			
			elopeData.pageId = pageId;
			
			elopeData.pageIdTemp = pageIdTemp;

			elopeData.isOver = isOver;
		}
		
		if (!sanguoData.hasGet)
		{
			clickHandleOver = false;
			
			Init(1,false);
		}else{
			
			curType = 1;
			
			typeBtnState(curType);
			
			questionDic = sanguoData.questionDic;
		
			pageDic = sanguoData.pageDic;
			
			pageId = sanguoData.pageId;
			
			pageIdTemp = sanguoData.pageIdTemp;
			
			isOver = sanguoData.isOver;
			
			handleBook(m_leftObj,pageIdTemp - 2);
		
			handleBook(m_rightObj,pageIdTemp - 1);
			
			clickHandleOver = true;
		}
  	}
	
	
	/// <summary>
	/// Flips forward unless the book is marked finished, in which case only a notice is sent.
	/// </summary>
	void onClickPagingRight(GameObject obj)
	{	
		if (!clickHandleOver)
		{
			return;
		}
		
		if(isOver)
		{
			((INotifier)Facade.Instance).SendNotification (1114117, Game.GetLanguageByKey ("Snowman10000024"));
			
			return;
		}
		
		//switch volume
		Game.GetAudioManager().PlayUIAudio(700038, 0);
		
    	rightToLeft = true;
		
		clickHandleOver = false;
    	
		StartCoroutine(effec());
	}
	
	void onClickPagingLeft(GameObject obj)
	{
		if(!clickHandleOver)
		{
			return;
		}
		
		// Going back is allowed only past the first spread: pageIdTemp above 4 means pages 3 and
		// up are shown. Clearing isOver lets a later forward flip run again.
		if(pageIdTemp > 4)
		{
			Game.GetAudioManager().PlayUIAudio(700038, 0);
			
			isOver = false;
			
			rightToLeft = false;
			
			clickHandleOver = false;
			
			StartCoroutine(effec());
			
		}else{
			
			((INotifier)Facade.Instance).SendNotification (1114117, Game.GetLanguageByKey ("Snowman10000025"));
			
		}
	}
	
	/// <summary>
	/// Plays the page-turn sprite animation, forward or reversed, and fades both tables' labels
	/// over 0.3 seconds. It then redraws the two pages, fades them back in, moves pageIdTemp and
	/// re-enables clicks.
	/// </summary>
	IEnumerator effec()
	{
		m_animaObj.gameObject.SetActive(true);

		GameObject tabel = PublicFunction.FindChildByNameInTager(m_rightObj,"Tabel");

		GameObject tabel2 = PublicFunction.FindChildByNameInTager(m_leftObj,"Tabel");
						
		if(rightToLeft)
		{
			m_animaObj.mIsReversePlay = false;
			
			m_animaObj.framesPerSecond = 10;
			
			m_animaObj.PlayUIEff();
			
			// tabel is the right page's table and tabel2 the left page's.
			for(int i = 0; i < tabel.transform.childCount; i++)
			{
				tweenAlpha(1,0.4f,tabel.transform.GetChild(i).gameObject,0.3f);
			}
			
			for(int i = 0; i < tabel2.transform.childCount; i++)
			{
				tweenAlpha(1,0.4f,tabel2.transform.GetChild(i).gameObject,0.3f);
			}

			yield return new WaitForSeconds(0.3f);

			// Forward: pageIdTemp 3 shows pages 3 and 4, then becomes 5.
			handleBook(m_leftObj,pageIdTemp);
		
			handleBook(m_rightObj,pageIdTemp + 1);
			
			// childCount is read again, so labels Recurtion added during the redraw fade in as
			// well.
			for(int i = 0; i < tabel.transform.childCount; i++)
			{
				tweenAlpha(0.4f,1,tabel.transform.GetChild(i).gameObject,0.3f);
			}
			
			for(int i = 0; i < tabel2.transform.childCount; i++)
			{
				tweenAlpha(0.4f,1,tabel2.transform.GetChild(i).gameObject,0.3f);
			}
			
			pageIdTemp = pageIdTemp + 2;
			
			clickHandleOver = true;
			
		}else{
			
			m_animaObj.mIsReversePlay = true;
			
			m_animaObj.framesPerSecond = 10;
			
			m_animaObj.PlayUIEff();
			
			for (int i = 0; i < tabel.transform.childCount; i++)
			{
				tweenAlpha(1,0,tabel.transform.GetChild(i).gameObject,0.3f);
			}
			
			for (int i = 0; i < tabel2.transform.childCount; i++)
			{
				tweenAlpha(1,0,tabel2.transform.GetChild(i).gameObject,0.3f);
			}

			yield return new WaitForSeconds(0.3f);

			// Back: with pageIdTemp 5, pages 1 and 2 are drawn and pageIdTemp becomes 3.
			handleBook(m_leftObj,pageIdTemp - 4);

			handleBook(m_rightObj,pageIdTemp - 3);
			
			for(int i = 0; i < tabel.transform.childCount; i++)
			{
				tweenAlpha(0,1,tabel.transform.GetChild(i).gameObject,0.3f);
			}
			
			for(int i = 0; i < tabel2.transform.childCount; i++)
			{
				tweenAlpha(0,1,tabel2.transform.GetChild(i).gameObject,0.3f);
			}
			
			pageIdTemp = pageIdTemp - 2;
			
			clickHandleOver = true;
		}
	}
	
	
	
	/// <summary>
	/// Replaces any TweenRotation on obj with a new one running from posFrom to posTo over time
	/// seconds, so an earlier tween is not continued.
	/// </summary>
	void tweenRotation(Vector3 posFrom,Vector3 posTo,GameObject obj,float time)
	{
		TweenRotation T;
			
		if(obj.GetComponent<TweenRotation>() == null)
		{
			T = obj.AddComponent<TweenRotation>();
		}else{
			
			Destroy(obj.GetComponent<TweenRotation>());
			
			T = obj.AddComponent<TweenRotation>();
		}
		
		// The keyframe tangents start the curve at slope 1 and level it off at slope 0, so the
		// change slows towards the end.
		T.animationCurve = new AnimationCurve(new Keyframe(0,0,0, 1), new Keyframe(1, 1, 1, 0));
		
		T.from = posFrom;
		
		T.to = posTo;
		
		T.duration = time;
		
		T.ignoreTimeScale = false;
	}
	
	/// <summary>
	/// Same pattern as tweenRotation but for alpha; effec uses it to fade labels.
	/// </summary>
	void tweenAlpha(float posFrom,float posTo,GameObject obj,float time)
	{
		TweenAlpha T;
		
		if(obj.GetComponent<TweenAlpha>() == null)
		{
			T = obj.AddComponent<TweenAlpha>();
		}else{
			
			Destroy(obj.GetComponent<TweenAlpha>());
			
			T = obj.AddComponent<TweenAlpha>();
		}
		
		T.animationCurve = new AnimationCurve(new Keyframe(0,0,0, 1), new Keyframe(1, 1, 1, 0));
		
		T.from = posFrom;
		
		T.to = posTo;
		
		T.duration = time;
		
		T.ignoreTimeScale = false;
	}
}
