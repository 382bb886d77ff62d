/*
 * Shows a localized skill-name banner that slides in from the left or right. For each side,
 * ShowSkillName restarts two coroutines: one moves the slider's foreground between two positions
 * with iTween ValueTo, the other moves the name label with iTween MoveTo. Each spreads, stays and
 * shrinks back over the given times. Init stops every coroutine and hides both banners; nothing
 * here hides a banner after it plays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleSkillNameUI : MonoBehaviour
{
	public enum Direction{FromLeft = 0,FromRight = 1}

	public GameObject m_skillNameLeftObj;
	public UISlider m_skillNameLeftSlider;
	
	public Transform m_skillLeftNameLabelT;
	public UILabel m_skillLeftNameLabel;
	
	public Transform m_leftNameInitPos;
	public Transform m_leftNameTargetPos;
	
	public Transform m_leftBkgInitPos;
	public Transform m_leftBkgTargetPos;
	
	public GameObject m_skillNameRightObj;
	public UISlider m_skillNameRightSlider;
	
	public Transform m_skillRightNameLabelT;
	public UILabel m_skillRightNameLabel;
	
	public Transform m_rightNameInitPos;
	public Transform m_rightNameTargetPos;
	
	public Transform m_rightBkgInitPos;
	public Transform m_rightBkgTargetPos;
	
	public void Init()
	{
		this.StopAllCoroutines();
		m_skillNameLeftObj.SetActive(false);
		m_skillNameRightObj.SetActive(false);
	}
	
	/// <summary>
	/// Timing example: spread 0.2, stay 1 and shrink 0.3 start the shrink 1.2 s after the call and
	/// end it at 1.5 s, because the wait covers spread plus stay. Any other direction value does
	/// nothing.
	/// </summary>
	public void ShowSkillName(string nameKey,Direction dir,
		float bgSpreadTime,float bgStayTime,float bgShrinkTime,
		float labelSpreadTime,float labelStayTime,float labelShrinkTime)
	{
		if(dir == Direction.FromLeft)
		{
			m_skillNameLeftObj.SetActive(true);
			m_skillNameLeftSlider.value = 1;
			m_skillNameLeftSlider.foregroundWidget.cachedTransform.localPosition = m_leftBkgInitPos.localPosition;
			
			// Coroutines are started and stopped by name because StopCoroutine with a string only
			// stops coroutines started through the string overload. This lets a new call cancel
			// the previous call's pending shrink.
			this.StopCoroutine("skillNameLeftBgHandle");
			
			List<float> parameters = new List<float>();
			parameters.Add(bgSpreadTime);
			parameters.Add(bgStayTime);
			parameters.Add(bgShrinkTime);
			StartCoroutine("skillNameLeftBgHandle",parameters);
			
			// [b] is NGUI markup that makes the name bold.
			m_skillLeftNameLabel.text = string.Format("[b]{0}",Game.GetLanguageByKey(nameKey));
			m_skillLeftNameLabelT.localPosition = m_leftNameInitPos.localPosition;
			this.StopCoroutine("skillNameLeftLabelBgHandle");
			
			// Both coroutines of a side receive this same list instance. Each reads its first two
			// entries before its first yield, which runs inside StartCoroutine, but reads the
			// third only after the wait, when the list holds the label times.
			parameters.Clear();
			parameters.Add(labelSpreadTime);
			parameters.Add(labelStayTime);
			parameters.Add(labelShrinkTime);
			StartCoroutine("skillNameLeftLabelBgHandle",parameters);
		}
		else if(dir == Direction.FromRight)
		{
			m_skillNameRightObj.SetActive(true);
			m_skillNameRightSlider.value = 1;
			m_skillNameRightSlider.foregroundWidget.cachedTransform.localPosition = m_rightBkgInitPos.localPosition;
			
			this.StopCoroutine("skillNameRightBgHandle");
			List<float> parameters = new List<float>();
			parameters.Add(bgSpreadTime);
			parameters.Add(bgStayTime);
			parameters.Add(bgShrinkTime);
			StartCoroutine("skillNameRightBgHandle",parameters);
			
			m_skillRightNameLabel.text = string.Format("[b]{0}",Game.GetLanguageByKey(nameKey));
			m_skillRightNameLabelT.localPosition = m_rightNameInitPos.localPosition;
			this.StopCoroutine("skillNameRightLabelBgHandle");
			
			parameters.Clear();
			parameters.Add(labelSpreadTime);
			parameters.Add(labelStayTime);
			parameters.Add(labelShrinkTime);
			StartCoroutine("skillNameRightLabelBgHandle",parameters);
		}
	}
	
	/// <summary>
	/// Parameters are the spread, stay and shrink times. The tween values from 0 to 1 reach
	/// leftBgValueTo by name through iTween's onupdate.
	/// </summary>
	IEnumerator  skillNameLeftBgHandle(object parameters)
	{
		List<float>_parameters = (List<float>)parameters;
		iTween.ValueTo(gameObject,iTween.Hash(
		                                      "from", 0,
		                                      "to",1,
		                                      "time",_parameters[0],
		                                      "onupdate","leftBgValueTo"
		                                      ));
		
		yield return new WaitForSeconds(_parameters[0] + _parameters[1]);
		
		iTween.ValueTo(gameObject,iTween.Hash(
		                                      "from", 1,
		                                      "to",0,
		                                      "time",_parameters[2],
		                                      "onupdate","leftBgValueTo"
		                                      ));
	}
	
	
	/// <summary>
	/// Maps 0 to the initial position and 1 to the target position linearly; 0.5 places the
	/// foreground halfway between them.
	/// </summary>
	void leftBgValueTo(float val)
	{
		m_skillNameLeftSlider.foregroundWidget.cachedTransform.localPosition = (m_leftBkgTargetPos.localPosition - m_leftBkgInitPos.localPosition) * val + m_leftBkgInitPos.localPosition;
	}
		
	/// <summary>
	/// Moves the label to the target transform's position and, after spread plus stay, back to the
	/// initial one.
	/// </summary>
	IEnumerator  skillNameLeftLabelBgHandle(object parameters)
	{	
		List<float>_parameters = (List<float>)parameters;
		Hashtable table = new Hashtable();
		table.Add ("position",m_leftNameTargetPos);
		table.Add ("time",_parameters[0]);
		iTween.MoveTo(m_skillLeftNameLabelT.gameObject,table);
		
		yield return new WaitForSeconds(_parameters[0] + _parameters[1]);
		
		table.Clear();
		table.Add ("position",m_leftNameInitPos);
		table.Add ("time",_parameters[2]);
		iTween.MoveTo(m_skillLeftNameLabelT.gameObject,table);
	}
	
	/// <summary>
	/// Right-side mirror of skillNameLeftBgHandle, feeding rightBgValueTo.
	/// </summary>
	IEnumerator  skillNameRightBgHandle(object parameters)
	{
		List<float>_parameters = (List<float>)parameters;
		
		iTween.ValueTo(gameObject,iTween.Hash(
		                                      "from", 0,
		                                      "to",1,
		                                      "time",_parameters[0],
		                                      "onupdate","rightBgValueTo"
		                                      ));
		
		yield return new WaitForSeconds(_parameters[0] + _parameters[1]);
		
		iTween.ValueTo(gameObject,iTween.Hash(
		                                      "from", 1,
		                                      "to",0,
		                                      "time",_parameters[2],
		                                      "onupdate","rightBgValueTo"
		                                      ));
	}
	 
	
	void rightBgValueTo(float val)
	{
		m_skillNameRightSlider.foregroundWidget.cachedTransform.localPosition = (m_rightBkgTargetPos.localPosition - m_rightBkgInitPos.localPosition) * val + m_rightBkgInitPos.localPosition;
	}
	
	/// <summary>
	/// Right-side mirror of skillNameLeftLabelBgHandle.
	/// </summary>
	IEnumerator skillNameRightLabelBgHandle(object parameters)
	{
		List<float>_parameters = (List<float>)parameters; 
		Hashtable table = new Hashtable();
		table.Add ("position",m_rightNameTargetPos);
		table.Add ("time",_parameters[0]);
		iTween.MoveTo(m_skillRightNameLabelT.gameObject,table);
		
		yield return new WaitForSeconds(_parameters[0] + _parameters[1]);
		
		table.Clear();
		table.Add ("position",m_rightNameInitPos);
		table.Add ("time",_parameters[2]);
		iTween.MoveTo(m_skillRightNameLabelT.gameObject,table);
	}
}
