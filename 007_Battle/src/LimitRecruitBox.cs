/*
 * Shows the reward popup for one recruit box and handles claiming it. ShowReward must run first:
 * it stores the box and the shared window component, rebuilds the grid of icons, and sets the
 * claim button from the box's count. It builds the reward list from the box's recruit-times row,
 * chosen by the hero's job and the component's type, and adds the hero's fragment at the end.
 * OnClickGetBtn sets the shared component's flag and sends the claim request. ShowGetRewardAnim
 * reads the same reward list and icons to post a collect animation, then hides the popup.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Patterns;

public class LimitRecruitBox : MonoBehaviour {

    public UIGrid gridItemSet;
    public GameObject getBtn;
    public UILabel getLabel;
    public UISprite bgSprite;
    public UILabel titleLabel;
    /// <summary>
    /// The id keys the recruit-times row and appears in the title; the count picks the button state
    /// in ShowReward.
    /// </summary>
    private IDCount mBoxInfo;
    private LimitRecruitWndComponent mlimitComp;
    /// <summary>
    /// Entry i is the icon built for mRewards[i]; ShowGetRewardAnim relies on this order matching.
    /// </summary>
    List<GameObject> rewardGameList = new List<GameObject>();
    private Vector3 itemLocalScale = new Vector3(1, 1, 1);

    private List<IDCount> mRewards = new List<IDCount>();
	
	void Start () {	
        UIEventListener.Get(bgSprite.gameObject).onClick = OnClickCloseBtn;
	}
	
	
	
	public void OnClickCloseBtn(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(700007, 0f);
		this.gameObject.SetActive(false);
	}
	
	
	public void OnClickGetBtn(GameObject obj){
		Game.GetAudioManager().PlayUIAudio(1001, 0f);
		
        // The flag is set on the shared component before the request goes out.
        mlimitComp.haveAckBox = true;
		HeroRecruitProxy.SendReqActiveRecruitReward(mBoxInfo.id, mlimitComp.type);
    }
	
	
	//抓取物品动画 获取物品效果统一
	public void ShowGetRewardAnim()
	{
		// Without icons or a box there is nothing to animate, but the popup is still hidden below.
		if (rewardGameList.Count > 0 && mBoxInfo != null)
		{
			ErrorCodeWnd.ItemCoinCollect collInfo = new ErrorCodeWnd.ItemCoinCollect();
			collInfo.collects = new List<ErrorCodeWnd.ItemCoinCollectInfo>();
			collInfo.useItemPos = true;
			collInfo.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
			collInfo.playItemScale = false;
			for (int i = 0; i < mRewards.Count; i++)
			{
				// Skips rewards that have no matching icon, so indexing rewardGameList cannot go
				// out of range.
				if (i < rewardGameList.Count)
				{
					ErrorCodeWnd.ItemCoinCollectInfo info = new ErrorCodeWnd.ItemCoinCollectInfo();
					IDCount idCount = mRewards[i];
					// Type 0 marks an item and 1 a coin; an id found in neither table is skipped
					// and gets no collect entry.
					if (DBStore.instance.getItem(idCount.id) != null)
						info.type = 0;
					else if (DBStore.instance.getCoin(idCount.id) != null)
						info.type = 1;
					else
						continue;
					
					info.tid = (uint)idCount.id;
					info.count = idCount.count;
					
					// The icon's world position is the start point of the animation, because
					// useItemPos is set.
					info.pos = rewardGameList[i].transform.position;
					info.localScale = rewardGameList[i].transform.localScale;
					collInfo.collects.Add(info);
				}
			}
			//抛出事件
			Facade.Instance.SendNotification(1114119, collInfo);
		}
		
		this.gameObject.SetActive(false);
	}
	
	public void ShowReward(IDCount boxInfo, int heroID, LimitRecruitWndComponent limitComp)
	{
		mBoxInfo = boxInfo;
		mlimitComp = limitComp;
		
		BetterList<Transform> childGrid = this.gridItemSet.GetChildList();
		foreach (Transform child in childGrid)
		{
			// Destroy only takes effect at the end of the frame, so the child is detached first;
			// otherwise the Reposition call below would still lay out the old icons.
			child.parent = null;
			Destroy(child.gameObject);
		}
		gridItemSet.Reposition();
		
		rewardGameList.Clear();
        //设置title
        this.titleLabel.text = "[b][4F392C]" + string.Format(Game.GetLanguageByKey("ActiveRecruit1000011"),
            "[8AFF42]" + mBoxInfo.id + "[-]");
		
		ActiveRecruitTimes tiems = DBStore.instance.getActiveRecruitTimes(mBoxInfo.id);
		if (tiems != null)
		{
			Hero hero = DBStore.instance.getHero(heroID);
			mRewards.Clear();
			// Type 1 uses the JobN lists and any other type uses the JobNNormal lists. A job
			// outside 1 to 5 adds nothing, which leaves only the fragment.
			if (mlimitComp.type == 1)
			{
				switch (hero.Job)
				{
					case 1:	mRewards.AddRange(tiems.Job1);	break;
					case 2:	mRewards.AddRange(tiems.Job2);	break;
					case 3:	mRewards.AddRange(tiems.Job3);	break;
					case 4:	mRewards.AddRange(tiems.Job4);	break;
					case 5:	mRewards.AddRange(tiems.Job5);	break;
				}
			}
			else
			{
				switch (hero.Job)
				{
					case 1: mRewards.AddRange(tiems.Job1Normal); break;
					case 2: mRewards.AddRange(tiems.Job2Normal); break;
					case 3: mRewards.AddRange(tiems.Job3Normal); break;
					case 4: mRewards.AddRange(tiems.Job4Normal); break;
					case 5: mRewards.AddRange(tiems.Job5Normal); break;
				}
			}
			
			
			// The fragment is always the last reward. For example, a job-2 hero with type 1 gets
			// the Job2 entries, then the hero's Frag id with a count of FragTimes.
			IDCount hIdc = new IDCount();
			hIdc.count = tiems.FragTimes;
			hIdc.id = hero.Frag;
			mRewards.Add(hIdc);
		}
		
		
		for (int i = 0; i < mRewards.Count; i++)
		{
			
			GameObject obj = IconManager.GetInstance().GetIconByKey(null, mRewards[i].id,
					IconType.ItemIcon, 10, IconSize.Fine);
				
			obj.transform.parent = gridItemSet.transform;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = itemLocalScale;
			obj.SetActive(true);
			
            UIIconManager iconMgr = obj.GetComponent<UIIconManager>();
			int count = mRewards[i].count;
            iconMgr.SetIconQuantity(count.ToString());
			obj.GetComponent<UIIconManager>().ActiveIconName(true);
			
			rewardGameList.Add(obj);
		}
		
		gridItemSet.Reposition();
		getLabel.gameObject.SetActive(true);
		// Count 0 and count 2 each hide the button and show a text. Count 1 shows the button and
		// clears the text. Any other count leaves the button and the text as they were.
		switch (mBoxInfo.count){
			case 2:
				//有奖励 黑色 不显示领取按钮（改为领取完成）
				getBtn.gameObject.SetActive(false);
				getLabel.text = Game.GetLanguageByKey("CustomsPointUI00000016");
				break;
			case 1:
				//有奖励 显示领取按钮 绑定事件
				UIEventListener.Get(getBtn).onClick = OnClickGetBtn;
				getBtn.gameObject.SetActive(true);
				getLabel.text = string.Empty;
				break;
			case 0: 
				getBtn.gameObject.SetActive(false);
				getLabel.text = Game.GetLanguageByKey("CustomsPointUI00000015");
				break;
		}
	}
}
