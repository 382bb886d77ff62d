/*
 * Shows the artifact catalogue as a paged grid with a detail panel beside it. InitData reloads and
 * sorts the list from the artifact proxy. BuildItemByWrap then sizes the wrap content and hands it
 * InitItemDataMain, which fills one row of EachTypeNum cells per call and clones extra cells where
 * needed. Clicking a cell fills the detail panel, slides it in, remembers the selection and
 * refreshes the list so only that cell shows its check frame. A black band shown by InitData is
 * hidden in Update once the tracked row's entry animation has moved far enough.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using SanGuo;
using SanGuo.DB;
using SanGuo.Protocol;
using CALNEREN.Patterns;
using SanGuo.Common;

public class MagicalBookWndComp : MonoBehaviour
{
	public GameObject m_close;
	public ArtifactInheritItemWnd m_itemDetail;
	/// <summary>
	/// Sorted copy of the artifacts; a cell's data index is its position in this list.
	/// </summary>
	List<ArtifactProxy.EquipBase> itemData = new List<ArtifactProxy.EquipBase>();
	private int LKlastSelectedItemID = 0;
	/// <summary>
	/// Item id of the selected artifact. It is kept across InitData calls, and the cell whose id
	/// matches it shows the check frame.
	/// </summary>
	private int lastSelectedItemID = 0;	
	public UISprite BlackBand;
	/// <summary>
	/// Seconds since InitData showed the black band. The value 99 means idle, because Update only
	/// acts while tm is below 10.
	/// </summary>
	private float tm = 99f;
    public PUIWrapContent wrap;
    public int num;
    protected int EachTypeNum;
    protected int EachTypeSpacing;
    public bool AddPanelBoxPosEffectBol;
    /// <summary>
    /// Row whose local y decides when Update hides the black band; set when the row at wrap.to is
    /// filled.
    /// </summary>
    protected Transform mMainFlyObj;

	void Update()
    {
        if (BlackBand.gameObject.activeSelf)
        {
            // Waits at least 0.3 s after InitData, then each frame compares the tracked row's y
            // with 196 - wrap.to * 120. With wrap.to = 2 the band hides once y is 76 or lower, and
            // tm = 99 then stops both branches.
            if (tm >= 0.3 && tm < 10f)
            {
                if (mMainFlyObj != null)
                {
                    if (mMainFlyObj.transform.localPosition.y <= 196 - wrap.to * 120)
                    {
                        BlackBand.gameObject.SetActive(false);
                        tm = 99f;
                    }
                }
            }
            else
            {
                if (tm < 10f)
                {
                    tm += Time.deltaTime;
                }
            }
        }
	}
    /// <summary>
    /// Clears itemData and fills it with the whole catalogue again on each call.
    /// </summary>
    public void InitData()
    {
		ArtifactProxy artifactProxy =  Facade.Instance.RetrieveProxy (ArtifactProxy.NAME) as ArtifactProxy;
        
        itemData.Clear();
        itemData.AddRange(artifactProxy.AllArtifactDic.Values);
        itemData.Sort(SortArtifact);

        AddPanelBoxPosEffectBol = false;
        BlackBand.gameObject.SetActive(true);
        tm = 0;
        LKlastSelectedItemID = 0;
		if (itemData!=null&&itemData.Count>0)
        {
            m_itemDetail.gameObject.SetActive(true);

            // Finds where the previously selected id sits in the new order; if it is no longer
            // present, lastSelectedItemID is left unchanged.
            int initSelect = -1;
            int j=0;
			foreach(ArtifactProxy.EquipBase eb in itemData)
            {
				if(eb.ItemID==lastSelectedItemID)
                {
					initSelect = j;
				}
				j++;
			}

            BuildItemByWrap();
            if (itemData.Count > 0)
            {
                m_itemDetail.h = 138;
                if (initSelect != -1)
                {
					lastSelectedItemID = itemData[initSelect].ItemID;
                }
			}
		}
	}
	/// <summary>
	/// Comparison for List.Sort that puts higher ItemSequence first. A pair where either item is
	/// missing from DBStore ranks as equal.
	/// </summary>
	private int SortArtifact(ArtifactProxy.EquipBase a, ArtifactProxy.EquipBase b)
	{
		Item it1 = DBStore.instance.getItem(a.ItemID);
		Item it2 = DBStore.instance.getItem(b.ItemID);
		if(it1!=null&&it2!=null)
		{
			if(it1.ItemSequence == it2.ItemSequence)
			{
				return 0;
			}
			return -it1.ItemSequence.CompareTo(it2.ItemSequence);
		}
		return 0;
	}

	/// <summary>
	/// m_index on the clicked cell's GuildStoItem is its index into itemData. The detail panel
	/// shows that artifact with stars and level hidden, and RefreshList redraws the cells so the
	/// check frame moves to the new selection.
	/// </summary>
	public void OnClickPackItem(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0);
		GuildStoItem go = obj.GetComponent<GuildStoItem>();
		if(go!=null)
		{
			int index = go.m_index;
            m_itemDetail.h = 138;
            m_itemDetail.SetArtifact(this.itemData[index], 0.75f, false, true, true);
            TweenDetail();
            for (int k = 0; k < m_itemDetail.starS.Length; k++)
            {
                m_itemDetail.starS[k].gameObject.SetActive(false);
            }
            m_itemDetail.level.gameObject.SetActive(false);

            LKlastSelectedItemID = index;
			this.lastSelectedItemID = (int)go.ItemID;
            wrap.RefreshList();
		}
	}
    /// <summary>
    /// Replaces any TweenPosition on the detail panel with a new one, so repeated clicks restart
    /// the slide. The curve reaches 1 at 0.8 of the 0.65 s and ends at 0.87, so the panel
    /// overshoots to x = -300 and settles near 40 + 0.87 * (-340) = -255.8.
    /// </summary>
    private void TweenDetail()
    {
        TweenPosition posTm = m_itemDetail.GetComponent<TweenPosition>();
        if (m_itemDetail.GetComponent<TweenPosition>() != null)
        {
            MonoBehaviour.Destroy(posTm);
        }
        posTm = m_itemDetail.gameObject.AddComponent<TweenPosition>();
        Keyframe[] keys = new Keyframe[3];
        keys[0] = new Keyframe(0f, 0f);
        keys[0].inTangent = 0f;
        keys[0].outTangent = 0f;
        keys[1] = new Keyframe(0.8f, 1f);
        keys[1].inTangent = 1.0f;
        keys[1].outTangent = 1.0f;
        keys[2] = new Keyframe(1f, 0.87f);
        keys[1].inTangent = 2.0f;
        keys[1].outTangent = 2.0f;
        posTm.animationCurve = new AnimationCurve(keys);
        posTm.from = new Vector3(40, 0, 0);
        posTm.to = new Vector3(-300, 0, 0);
        posTm.duration = 0.65f;
        posTm.ignoreTimeScale = false;
    }

    /// <summary>
    /// Wrap callback for one row, where index is the row number. Until AddPanelBoxPosEffectBol is
    /// set, each filled row gets the position effect, and row 4 also gets MoveFin as its finish
    /// callback. Filling the row at wrap.to records it for Update and ends this phase.
    /// </summary>
    private void InitItemDataMain(GameObject item, int index)
    {
        if (!AddPanelBoxPosEffectBol)
        {
            if (index == 4)
            {
                PlayerShopWnd.AddPanelBoxPosEffect(item, MoveFin, base.gameObject);
            }
            else
            {
                PlayerShopWnd.AddPanelBoxPosEffect(item);
            }
        }
        if (index == wrap.to)
        {
            mMainFlyObj = item.transform;
            AddPanelBoxPosEffectBol = true;
        }
        // A row's cells are the child named Item plus siblings Item0, Item1 and so on. The
        // siblings are cloned once from Item and spaced EachTypeSpacing apart along x.
        List<bool> isClone = new List<bool>();
        GameObject mainItem = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").gameObject;
        List<GameObject> itemList = new List<GameObject>();
        for (int i = 0; i < EachTypeNum - 1; i++)
        {
            isClone.Add(false);
        }
        Transform tra = mainItem.transform.parent;
        for (int i = 0; i < tra.childCount; i++)
        {
            GameObject itemT = tra.GetChild(i).gameObject;
            for (int j = 0; j < EachTypeNum; j++)
            {
                if (itemT.name == "Item" + j)
                {
                    isClone[j] = true;
                    itemList.Add(itemT);
                }
            }
        }


        for (int i = 0; i < isClone.Count; i++)
        {
            if (!isClone[i])
            {
                GameObject tempItem = UnityEngine.Object.Instantiate(mainItem) as GameObject;
                tempItem.transform.parent = mainItem.transform.parent;
                tempItem.transform.localPosition = new Vector3(mainItem.transform.localPosition.x + (i + 1) * EachTypeSpacing, mainItem.transform.localPosition.y, mainItem.transform.localPosition.z);
                tempItem.transform.localScale = Vector3.one;
                tempItem.name = "Item" + i;
                isClone[i] = true;
                itemList.Add(tempItem);
            }
        }

        // Turns the row number into its first data index. With EachTypeNum 4, row 2 covers items 8
        // to 11; when num is 10, the cells for 10 and 11 are hidden.
        index = index * EachTypeNum;

        InitItemData(mainItem, index);

        for (int i = 0; i < itemList.Count; i++)
        {
            if (index + i + 1 >= num)
            {
                itemList[i].SetActive(false);
            }
            else
            {
                itemList[i].SetActive(true);
                InitItemData(itemList[i], index + i + 1);
            }
        }

    }

    /// <summary>
    /// Binds one cell to itemData[index]. The label shows the index and GuildStoItem gets the id
    /// and index for clicks. Artifacts not yet synthesised are grayed by item colour, and the check
    /// frame shows only on the selected id.
    /// </summary>
    private void InitItemData(GameObject item, int index)
    {
        item.GetComponent<UILabel>().text = index.ToString();
        item.GetComponent<GuildStoItem>().Init((uint)itemData[index].ItemID, 1, index, 0.8f);

        UIEventListener.Get(item).onClick = OnClickPackItem;

        if (!itemData[index].ISSynthesis)
        {
            UIIconManager icon = item.GetComponentInChildren<UIIconManager>();
            if (icon != null)
            {
               Item it= DBStore.instance.getItem(itemData[index].ItemID);
               if(it!=null)
               {
                    icon.AllIconGray(!itemData[index].ISSynthesis,it.ItemColor);
               }
            }
        }
        if (this.lastSelectedItemID == itemData[index].ItemID)
        {
            item.GetComponentInChildren<UIIconManager>().checkedFrame.gameObject.SetActive(true);
            item.GetComponentInChildren<UIIconManager>().checkedFrame.color = new Color(1, 1, 1);
        }
        else
        {
            item.GetComponentInChildren<UIIconManager>().checkedFrame.gameObject.SetActive(false);
            item.GetComponentInChildren<UIIconManager>().checkedFrame.color = new Color(1, 1, 1);
        }
    }

    /// <summary>
    /// Sets the wrap's row count to the ceiling of num / EachTypeNum; for example, 10 items at 4
    /// per row give (10 + 2) / 4 = 3 rows, and an empty list gives 0. Scrolling is off for five
    /// rows or fewer, and Reset makes the wrap call InitItemDataMain for its rows.
    /// </summary>
    private void BuildItemByWrap()
    {
        num = itemData.Count;
        EachTypeNum = wrap.EachPageNum;
        EachTypeSpacing = wrap.EachPageSpacing;
        if (num % EachTypeNum == 0)
        {
            wrap.maxNum = num / EachTypeNum;
        }
        else
        {
            wrap.maxNum = (num + (EachTypeNum - num % EachTypeNum)) / EachTypeNum;
        }
        if (num <= EachTypeNum && num > 0)
        {
            wrap.maxNum = 1;
        }
        wrap.first = 0;
        wrap.updateItemCallback = InitItemDataMain;
        wrap.clickCallback = OnClickPackItem;
        if (wrap.maxNum <= 5)
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
        wrap.Reset();
    }


    /// <summary>
    /// Runs when row 4's entry effect finishes and reapplies the five-row scroll rule from
    /// BuildItemByWrap.
    /// </summary>
    private void MoveFin()
    {
        if (wrap.maxNum <= 5)
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

}
