using UnityEngine;


using System;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;

public class ArenaRecord : MonoBehaviour
{
	/// <summary>
	/// The m_arena result wrap content.
	/// </summary>
	public PUIWrapContent m_resultWrapContent;
	/// <summary>
	/// The m_arena result scroll view.
	/// </summary>
	public UIScrollView m_resultScrollView;
	/// <summary>
	/// The m_arena wnd component.
	/// </summary>
	private ArenaWndComponent m_arenaWndComponent;
	/// <summary>
	/// Sets the prop arena wnd component.
	/// </summary>
	/// <value>
	/// The prop arena wnd component.
	/// </value>
	public ArenaWndComponent PropArenaWndComponent
	{
		// Must be set before SeeResult is used, which dereferences it without a null check.
		set
		{	
			m_arenaWndComponent = value;
		}
	}
	/// <summary>
	/// Inits the result.
	/// </summary>
	public void InitResult()
	{
		ArenaProxy arenaProxy = Facade.Instance.RetrieveProxy (ArenaProxy.NAME) as ArenaProxy;
		m_resultWrapContent.maxNum = arenaProxy.arenaResultInfos.Count;
		m_resultWrapContent.first = 0;
		m_resultWrapContent.updateItemCallback = initRankingItemData;
		m_resultWrapContent.Reset(true);
		// Scrolling is enabled only with more than five records.
		m_resultScrollView.enabled = m_resultWrapContent.maxNum > 5;
	}
	/// <summary>
	/// Inits the ranking item data.
	/// </summary>
	/// <param name='obj'>
	/// Object.
	/// </param>
	/// <param name='index'>
	/// Index.
	/// </param>
	private void initRankingItemData(GameObject obj, int index)
	{
		ArenaProxy arenaProxy = Facade.Instance.RetrieveProxy (ArenaProxy.NAME) as ArenaProxy;
		UnityEngine.GameObject goRanking = (obj.transform.GetChild(0)).gameObject;	
		ArenaSingleResultInfo resultItemInfo = goRanking.GetComponent<ArenaSingleResultInfo>();
		resultItemInfo.Init (arenaProxy.arenaResultInfos [index], this);
	}
	/// <summary>
	/// Sees the result.
	/// </summary>
	/// <param name='result'>
	/// Result.
	/// </param>
	public void SeeResult(NGTArenaResult result)
	{
		m_arenaWndComponent.SeeResult (result);
	}
}
