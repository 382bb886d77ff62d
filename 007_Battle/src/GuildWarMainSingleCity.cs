/*
 * City button on the guild war map that sets a fixed bold name and registers a click handler on
 * Start.
 */
using UnityEngine;

public class GuildWarMainSingleCity : MonoBehaviour
{
	
	public UILabel m_cityname;
	void Start()
	{
		UIEventListener.Get(gameObject).onClick = onclickcity;
	}
	public void Init()
	{
		m_cityname.text = "[b]天下第一城";
	}

	void onclickcity(GameObject obj)
	{
		
	}
}
