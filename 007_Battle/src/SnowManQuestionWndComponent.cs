/*
 * Runs one question of the snowman quiz: shows the question with its four choices in shuffled
 * slots, counts down the remaining time, sends the chosen choice's id to the server, then shows
 * which slots were right and any reward. InitQuestion must come before a click, and InitResult
 * handles the reply to the request the click sends. isResultBack blocks a second request until
 * that result arrives. questionDic maps slots 1 to 4 onto choices 1 to 4, where choice 4 is always
 * the correct answer, and GetAnswer, onClickAnswer and InitResult all read it.
 */
using System.Collections.Generic;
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

public class SnowManQuestionWndComponent : MonoBehaviour {
	
	public UILabel m_tile;
	
	public UILabel m_score;
	
	public GameObject m_resultObj;
	
	public GameObject m_closeBtn;
	
	public UILabel m_question;
	
	public List<GameObject> m_answerList;
	
	public UILabel m_countDown;
	
	public GameObject m_nextBtn;
	
	public UILabel m_result;
	
	public UILabel m_doneTip;
	
	public GameObject m_itemIcon;
	
	public UISprite m_light;

	/// <summary>
	/// Maps slot number 1 to 4 to choice number 1 to 4; choice 4 stands for question.Answer.
	/// </summary>
	private Dictionary<int,int> questionDic = new Dictionary<int, int>();
	
	/// <summary>
	/// Pool of choice numbers the shuffle draws from; each shuffle empties it.
	/// </summary>
	private List<int> answerIDList = new List<int>();
	
	private float countDown;
	
	private uint questionTID;
	
	private SnowmanQuestion question;
		
	private bool startAnswer;
	
	private int clickAnsIndex;
	
	public bool haveSendAns = false;
	
	private bool isResultBack = true;
	
	// Use this for initialization
	void Start () {
		
		foreach (GameObject obj in m_answerList) {
				
			UIEventListener.Get (obj).onClick = onClickAnswer;
		}
	}
	
	/// <summary>
	/// Counts the timer down each frame. The label shows the value truncated, so 9.7 seconds reads
	/// 9, and at zero the count stops.
	/// </summary>
	void Update()
	{
		if(startAnswer)
		{
			if(countDown > 0)
			{
				countDown -= Time.deltaTime;
				
				m_countDown.text = "[b]" + (int)countDown;
			}else{
				startAnswer = false;
				
				countDown = 0;
				
				m_countDown.text = "[b]" + (int)countDown;
			}
		}
	}
	
	public void InitQuestion(NGAckSnowBaseInfo data,uint queIndex)
	{
 		// With status 3 the timer is not started and countDown keeps its previous value.
 		if(data.curquesstatus != 3)
		{
			countDown = data.curremaintime;
		
			startAnswer = true;
		}
		haveSendAns = false;
		
		// queIndex is 1-based, so question 1 reads ques[0].
		questionTID = data.ques[(int)queIndex-1];

		for (int i = 0; i < m_itemIcon.transform.childCount; i++) {
			
			DestroyImmediate(m_itemIcon.transform.GetChild(i).gameObject);
		}
		
		m_resultObj.gameObject.SetActive(false);
		
		// After a previous shuffle the pool is refilled from the last mapping in the order of
		// slots 2, 4, 1, 3; otherwise it is 1 to 4.
		if(questionDic.Count == 4)
		{
			answerIDList.Add(questionDic[2]);
			
			answerIDList.Add(questionDic[4]);
			
			answerIDList.Add(questionDic[1]);
			
			answerIDList.Add(questionDic[3]);
		}else{
			answerIDList = new List<int>(){1,2,3,4};
		}
		
		questionDic.Clear();
		
		question = DBStore.instance.getSnowmanQuestion((int)questionTID);
		
		// Takes a random remaining id for each slot. Random.Range(int,int) excludes the upper
		// bound, so the upper bound is Count + 1 and every remaining entry can be picked.
		for(int i = 1; i < 5; i++)
		{
			int count = UnityEngine.Random.Range(1,answerIDList.Count + 1);
			
			// Example: with pool {3,1,4,2} and count 2, the slot gets 1 and the pool becomes
			// {3,4,2}.
			questionDic[i] = answerIDList[count-1];
			
			answerIDList.Remove(answerIDList[count-1]);
		}

		if( question != null)
		{
			m_question.text = "[b]" + question.Question;

			for (int i = 0; i < 4; i++)
			{	
				m_answerList[i].GetComponent<BoxCollider>().enabled = true;
				
				m_answerList[i].GetComponentInChildren<UILabel>().text = "[b]" + GetAnswer(questionDic[i+1]);
								
				m_answerList[i].GetComponent<UISprite>().spriteName = "SG_UI_BBag_Btn_S";
			}
		}
		
		m_tile.text = string.Format(Game.GetLanguageByKey("Snowman10000015"),queIndex);
		
		m_countDown.text = "[b]" + (int)countDown;
		
		m_score.text = "[b]"+ data.curscore;
	}
	
	/// <summary>
	/// Returns the text for a choice number; any number outside 1 to 4 gives an empty string.
	/// </summary>
	string GetAnswer(int choiceid)
	{
		string result = string.Empty;
		
		switch (choiceid)
		{
			case 1 :
				result = question.Choice1;
			break;
			
			case 2 :
				result = question.Choice2;
			break;
			
			case 3 :
				result = question.Choice3;
			break;
			
			case 4 :
				result = question.Answer;
			break;
		}
		
		return result;
	}
	
	/// <summary>
	/// Slot buttons are named by their slot number, which is parsed to find the choice and then its
	/// id.
	/// </summary>
	void onClickAnswer(GameObject obj)
	{
		// Set before the check, so it is true even when the click is ignored while a result is
		// pending.
		haveSendAns = true;
		
		if (isResultBack)
		{
			int index = 0;
			
			int.TryParse(obj.name,out index);
			
			int answerID = 0;
			
			switch (questionDic[index])
			{
				case 1 :
					answerID = question.Choice1ID;
				break;
				
				case 2 :
					answerID = question.Choice2ID;
				break;
				
				case 3 :
					answerID = question.Choice3ID;
				break;
				
				case 4 :
					answerID = question.AnswerID;
				break;
			}
			
			clickAnsIndex = index;
			
			// The server receives the choice's own id, not the slot number.
			SnowManProxy.SendReqSnowAwsQuestion(questionTID,(uint)answerID);
			
			startAnswer = false;
			
			isResultBack = false;
		}
	}
	
	/// <summary>
	/// Shows the outcome: disables the buttons, marks every slot right or wrong by whether it holds
	/// choice 4, highlights the clicked slot, and shows a reward icon only for a right answer.
	/// clickAnsIndex must come from a prior click.
	/// </summary>
	public void InitResult(NGAckSnowAwsQuestion result,bool isOver, uint score)
	{
		isResultBack = true;
		
		bool isRight = false;
		
		// Status 2 counts as right; any other value, 3 included, counts as wrong.
		if(result.anwsstatus == 2)
		{
			isRight = true;
		}else if(result.anwsstatus == 3)
		{	
			isRight = false;
		}
		
		m_resultObj.gameObject.SetActive(true);
		
		for (int i = 0; i < 4; i++){
			
			m_answerList[i].GetComponent<BoxCollider>().enabled = false;
			
			GameObject tempObj = PublicFunction.FindChildByNameInTager(m_resultObj,"Sprite" + (i+1));
			
			if(tempObj != null && tempObj.GetComponent<UISprite>() != null)
			{
				if(questionDic[i+1] == 4)
				{
					tempObj.GetComponent<UISprite>().spriteName = "SG_UI_BSnowman_dui";
				}else
				{
					tempObj.GetComponent<UISprite>().spriteName = "SG_UI_BSnowman_cuo";
				}
			}
		}
		
		if(isRight)
		{
			m_answerList[clickAnsIndex-1].GetComponent<UISprite>().spriteName = "SG_UI_BSnowman_xuanzhong";
			
			m_light.spriteName = "SG_UI_BRECRUIT_Light";
			
			m_result.text = Game.GetLanguageByKey("Lottery1000007");
			
			// The reward icon's id is read from the Value of SnowmanBase entry 4.
			SnowmanBase snowbase = DBStore.instance.getSnowmanBase(4);
			
			int value = 10;
			
			int.TryParse(snowbase.Value,out value);

			ShowIcon(m_itemIcon.gameObject,value,IconType.ItemIcon,1);
		}else{
			
			m_answerList[clickAnsIndex-1].GetComponent<UISprite>().spriteName = "SG_UI_BSnowman_xuanzhongcuo";
			
			m_light.spriteName = string.Empty;
			
			m_result.text = string.Empty;
			
			for(int i = 0; i < m_itemIcon.transform.childCount; i++)
			{
				DestroyImmediate(m_itemIcon.transform.GetChild(i).gameObject);
			}
			
		}
		
		// On the last question the next button is hidden and the done tip is shown.
		if(!isOver)
		{
			m_doneTip.text = string.Empty;
			
			m_nextBtn.SetActive(true);
			
		}else{
			
			m_doneTip.text = "[b]"+Game.GetLanguageByKey("Snowman10000021");
			
			m_nextBtn.SetActive(false);
		}
		
		m_score.text = "[b]"+ score;
		
	}
	
	/// <summary>
	/// Fetches an icon for heroId, places it under iconPar at 0.45 scale, and makes it open an item
	/// tip when clicked.
	/// </summary>
	private void ShowIcon(GameObject iconPar,int heroId, IconType iconType,int count)
	{
		GameObject icon = null;
		
		Transform goTrans = iconPar.transform;
		
		bool isClone = false;
		
		if(!isClone)
		{
			icon = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, 10, IconSize.Fine);
		}
		if (icon != null)
		{
			BoxCollider bc = icon.GetComponent<BoxCollider>();
			
			if (bc != null)
			{
				bc.enabled = true;
			}
			
			UIEventListener.Get(icon).onClick = OnClickRewardIcon;
			
			Transform goTran = icon.transform;
			goTran.parent = iconPar.transform;
			goTran.localPosition = Vector3.zero;
			goTran.localRotation = Quaternion.identity;
			goTran.localScale =new Vector3(0.45f,0.45f,0.45f);

			icon.name = "IconPrefab(Clone)";
		}
	}
	
	/// <summary>
	/// Opens the tip for the icon's tid through VIPProxy; an icon with tid 0 or without
	/// UIIconManager only plays the sound.
	/// </summary>
	private void OnClickRewardIcon(GameObject go)
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0);
		if (go.GetComponent<UIIconManager>() != null)
		{
			if (go.GetComponent<UIIconManager>().tid != 0)
			{
				VIPProxy _vip_Proxy = Facade.Instance.RetrieveProxy( VIPProxy.NAME )as VIPProxy;
				if (_vip_Proxy != null) {
					_vip_Proxy.OpenTipById(go.GetComponent<UIIconManager>().tid);
					
				}
			}
		}
	}
}
