/*
 * Runs the mail list window. Start hooks the close button, the background area and the back key to
 * the same close path. ShowPlayerMailList rebuilds the list from MailProxy into a recycled-row
 * wrapper, and tapping a row opens mailInfoWnd with that mail. Both close paths in this class pop
 * the back-key callback pushed in Start.
 */
using System;
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.Protocol;

public class PlayerMailWndComponent : MonoBehaviour 
{
	public UIButton closeBtn;
	public GameObject spaceclose;
	public UIScrollView prizeMailList;
	int m_clickmailIndex = -1;
	public GameObject playerMailItem;
	public GameObject mailInfoWnd;
	BetterList <NGTMailEntity> mailList = new BetterList<NGTMailEntity>();
	public MailProxy proxy;
	public PUIWrapContent wrap;
	// Use this for initialization
	void Start () 
	{
		UIEventListener.Get(closeBtn.gameObject).onClick += OnClickReturnBtn;
		UIEventListener.Get(spaceclose).onClick += OnClickReturnBtn;

		Game.Instance().PushKeyPressedCallBack(()=>{ OnClickReturnBtn(null); });
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public void OnClickReturnBtn(GameObject obj)
	{
		Game.Instance().PopKeyPressedCallBack();
		Game.GetAudioManager().PlayUIAudio(700007);
		Game.GetUIManager().CloseWnd(PlayerMailWnd.NAME);
	}


	public void InitProxy(MailProxy proxy)
	{
		this.proxy = proxy;
	}

	public void Refresh(bool isShowResetEffc)
	{
		ShowPlayerMailList(isShowResetEffc);
	}

	#region 新竹版本
	public void ShowPlayerMailList(bool isShowResetEffc)
	{
		
		mailList.Clear();
		// With no mails, the window closes itself if ItemCoinGetWnd is open; otherwise lastOver is
		// set on the detail panel.
		if(proxy.mails.Count > 0)
		{
			foreach(NGTMailEntity item in proxy.mails.Values)
			{
				if(item.type == (uint)NGTMailType.NGT_MAIL_TYPE_MAIL)
				{
					mailList.Add(item);
				}
			}
		}
		else
		{
			if(Game.GetUIManager().IsWndOpen(ItemCoinGetWnd.NAME))
			{
				Game.Instance().PopKeyPressedCallBack();
				Game.GetUIManager().CloseWnd(PlayerMailWnd.NAME);
			}
			else
				mailInfoWnd.GetComponent<PrizeMailItemComponent>().lastOver = true;
		}
		mailList.Sort(MailItemDataCompareFunc);

		wrap.maxNum = mailList.size;
		wrap.first = 0;
		wrap.updateItemCallback = InitItemDataMain;
		wrap.clickCallback = OnClickUserMailItem;

		// Keeps the scroll position: the first visible index is the clip offset divided by the row
		// height, so an offset of -300 with 100-unit rows gives 3. That index is then capped at
		// maxNum - 5.
		wrap.first = -(wrap.transform.parent.GetComponent<UIPanel>().clipOffset.y / wrap.itemSize.y);
		if(wrap.first >= wrap.maxNum - 5)
		{
			wrap.first = wrap.maxNum - 5;
		}
		wrap.Reset(isShowResetEffc);
		// With five or fewer mails the scroll view is disabled, matching the five-row cap above.
		if(wrap.maxNum <= 5)
		{
			wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
		}
		else
		{
			wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
		}
	}

	void InitItemDataMain(GameObject item, int index)
	{
		NGTMailEntity itemData = mailList[index];
		item.GetComponent<PlayerMailItemComponent>().ShowMailItem(itemData, index);
	}

	int MailItemDataCompareFunc(NGTMailEntity a, NGTMailEntity b)
	{
		// Returns 1 when a is older than b and 0 otherwise.
		if(a.time < b.time) return 1;
		return 0;
	}

	public void OnClickUserMailItem(GameObject go)
	{
		Game.GetAudioManager().PlayUIAudio(1001);
		NGUITools.SetActive(mailInfoWnd.gameObject,true);
		PrizeMailItemComponent mailinfo = mailInfoWnd.GetComponent<PrizeMailItemComponent>();
		mailinfo.ShowMailItem(go.GetComponent<PlayerMailItemComponent>().mailInfo);
		m_clickmailIndex = go.GetComponent<PlayerMailItemComponent>().mailIndex;
	}
	#endregion
}
