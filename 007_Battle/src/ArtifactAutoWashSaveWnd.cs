/*
 * Builds result rows from the item prefab under itemPar. Each row is placed at height h, then h
 * moves down by the row's label height, so rows stack top to bottom in creation order.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.DB;
public class ArtifactAutoWashSaveWnd : MonoBehaviour {
	public GameObject item;
	public Transform itemPar;

	/// <summary>
	/// Running vertical offset for the next row; it starts at 0 and only decreases.
	/// </summary>
	private int h;
	private Vector3 orgPos = new Vector3();

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void SetAutoWashProperty (List<AutoWashValInfo> info){
		for (int i = 0; i < info.Count; i++) {

		}
	}
	
	private GameObject WashState(int sum,bool bl){
		GameObject obj = Object.Instantiate(item) as GameObject;
		UILabel name = PublicFunction.GetComponentByLocalPath<UILabel>(obj, "Name");
		if(bl){
			// bl picks which second text follows the sum text.
			name.text = string.Format("[b]{0}  {1}",Game.GetLanguageByKey("Artifact00038",sum),Game.GetLanguageByKey("Artifact00027"));
		}else
		{
			name.text = string.Format("[b]{0}  {1}",Game.GetLanguageByKey("Artifact00038",sum),Game.GetLanguageByKey("Artifact00039"));		
		}
		obj.transform.parent = itemPar.transform;
		obj.transform.localScale = Vector3.zero;
		obj.transform.localPosition = new Vector3(0,h);
		h = h - name.height;
		return obj;
	}
	
	private GameObject WashProperty(StEquipIdCount cProperty,StEquipIdCount nProperty){
		GameObject obj = Object.Instantiate(item) as GameObject;
		UILabel name = PublicFunction.GetComponentByLocalPath<UILabel>(obj, "PropertyName");
		// The difference is always taken as larger minus smaller, and the sign is written in the
		// text. Current 120 with new 150 shows "120 (+30)", and new 100 shows "120 (-20)".
		if(nProperty.dwCount>=cProperty.dwCount){
			name.text = string.Format("[b]{0} {1} (+{2})",Game.GetLanguageByKey(CommonDefine.PropertyType((int)cProperty.dwId).name), cProperty.dwCount,nProperty.dwCount-cProperty.dwCount);
		}else{
			name.text = string.Format("[b]{0} {1} (-{2})",Game.GetLanguageByKey(CommonDefine.PropertyType((int)cProperty.dwId).name), cProperty.dwCount,cProperty.dwCount-nProperty.dwCount);
		}	
		obj.transform.parent = itemPar.transform;
		obj.transform.localScale = Vector3.one;
		obj.transform.localPosition = new Vector3(0,h);
		h = h - name.height;
		return obj;
	}
}
