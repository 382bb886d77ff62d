/*
 * Shows the round counter as bold "current/max" text and exposes the label colours. Init caches
 * the GameObject that SetActive and cachedGameobj use, so it must run first.
 */
using UnityEngine;
public class RoundCountUI : MonoBehaviour
{
	public UILabel m_roundLabel;
	
	private GameObject mCachedGameobj;
	
	public GameObject cachedGameobj
	{
		get{return mCachedGameobj;}
	}
	
	public void Init()
	{
		mCachedGameobj = gameObject;
	}
	
	public void SetRoundCount(int currRound,int maxRound)
	{	
		// For example, 3 and 10 give "[b]3/10".
		m_roundLabel.text = string.Format("[b]{0}/{1}",currRound,maxRound);
	}
	
	
	public void SetLabelGradientTop(Color value)
	{
		m_roundLabel.gradientTop = value;
	}
	
	public void SetLabelGradientBottom(Color value)
	{
		m_roundLabel.gradientBottom = value;
	}
	
	public void SetLabelColor(Color value)
	{
		m_roundLabel.color = value;
	}
	
	
	public void SetActive(bool active)
	{
		mCachedGameobj.SetActive(active);
	}
}
