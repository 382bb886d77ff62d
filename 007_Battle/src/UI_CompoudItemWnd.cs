/*
 * Tooltip window for one item: SetTipData looks up the item by id, places its icon under the icon
 * slot, fills the coloured name and the description, shows the window, and binds the background
 * click to hide it again.
 */
using UnityEngine;
using SanGuo.DB;

public class UI_CompoudItemWnd  : MonoBehaviour {
	//装备图标
	public Transform icon;
	//装备名
	public UILabel name ;
	//介绍
	public UILabel dise;
	//图标对象
	private GameObject obj;

	public GameObject bg;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetTipData(int tid)
	{
		// For an id the table does not know, nothing is changed and the window stays as it was.
		if (DBStore.instance.getItem(tid) != null)
		{
			Item item = DBStore.instance.getItem(tid);
			obj = Game.GetResourceManager().GetIconByKey(obj, tid,  IconType.ItemIcon, 10, IconSize.Thick);
			obj.transform.parent = icon.transform;
			obj.transform.localScale = Vector3.one;
			obj.transform.localPosition = Vector3.zero;
	
			name.text = CommonDefine.NameColor(item.ItemColor,Game.GetLanguageByKey(item.ItemName));
			dise.text = Game.GetLanguageByKey(item.ItemDes);
			gameObject.SetActive(true);
			UIEventListener.Get(bg).onClick = MSGCloseTipe;
		}
		
	}
	void MSGCloseTipe(GameObject obj)
	{
		gameObject.SetActive(false);
	}
}
