/*
 * Holds the IDs, slot position, owning window and sprite and label references for one hero entry,
 * for other code to fill; it has no behavior of its own.
 */
using UnityEngine;

using SanGuo.DB;




public class UI_HeroItem : MonoBehaviour 
{
	public ulong uid;
	public int tid;

	[HideInInspector]
	public NEWEmbattleWndComponent ebsWCom;
	public int pos;
	public UISprite icon;
	public UISprite IconFrame;
	public UILabel grade;
	public UILabel lv;
	public UISprite lvSp;
	
	public UISprite ifBattle;
	public UILabel ifBattleLa;
	public UISprite profession;
	public UISprite checkSp;
	public UISprite moveSp;
	
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
