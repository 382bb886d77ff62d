/*
 * A material slot. With a non-empty icon name, SetExceedItemData fetches an icon for tid: a debris
 * icon for item type 4, a plain item icon otherwise. It shows the icon at 0.9 scale with a count
 * label, and a click on the icon plays a UI sound and shows where the item can be got. With an
 * empty name the slot shows only its background and a white frame.
 */
using UnityEngine;
using SanGuo.DB;

public class UI_ExceedItem : MonoBehaviour {

    public Transform icon;
    public UISprite iconBg;
	public UILabel sum;
    public UISprite iconFrame;
    GameObject go;
	[HideInInspector]
	public int tid;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetExceedItemData(ExceedItemData itemData)
    {
        // tid is stored first so the click handler reads the item from the latest call.
        tid = itemData.tid;
        if (itemData.icon != string.Empty)
        {
            if (DBStore.instance.getItem(itemData.tid).ItemType == 4)
            {
                // The previous icon object is passed in, and the result replaces it in go.
                go = Game.GetResourceManager().GetIconByKey(go, itemData.tid, IconType.HeroDebrisIcon, 10, IconSize.Fine);
                go.transform.parent = icon.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            }
            else 
            {
                go = Game.GetResourceManager().GetIconByKey(go, itemData.tid, IconType.ItemIcon, 10, IconSize.Fine);
                go.transform.parent = icon.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            }
         
            icon.gameObject.SetActive(true);

			// The label shows maxSum/sum, red when sum is above maxSum and green otherwise; for
			// example, maxSum 5 and sum 8 give a red 5/8.
			if(itemData.sum>itemData.maxSum){
				sum.text = "[fe0100]" + itemData.maxSum.ToString()+"/" + itemData.sum.ToString()+ "[-]";
			}
			else{
                sum.text = "[65ff01]" + itemData.maxSum.ToString() + "/" + itemData.sum.ToString() + "[-]";
			}
            sum.gameObject.SetActive(true);
            iconBg.gameObject.SetActive(false);
            iconFrame.gameObject.SetActive(false);
            // The click handler is attached to the icon object, not to the slot.
            UIEventListener.Get(go).onClick = MSGItemTipe;
        }
        else 
        { 
            icon.gameObject.SetActive(false);
            iconBg.gameObject.SetActive(true);
            iconFrame.gameObject.SetActive(true);
            iconFrame.color = new Color32(255, 255, 255, 255);
            sum.gameObject.SetActive(false);
        
        }
    }

    Color32 ItemBgColor(int star)
    {
        Color32 color;
        color = new Color32();
        switch (star)
        {
            case 1:
                color = new Color32(255, 255, 255, 255);
                break;
            case 2:
                color = new Color32(255, 255, 255, 255);
                break;
            case 3:
                color = new Color32(114, 255, 0, 255);
                break;
            case 4:
                color = new Color32(0, 181, 255, 255);
                break;
            case 5:
                color = new Color32(255, 0, 255, 255);
                break;
        }
        return color;
    }

    string ItemBg(int star)
    {
		string str= string.Empty;
		switch (star)
		{
			case 1:
				str="SG_UI_BGeneral_HeadD_bai";
				break;
			case 2:
				str="SG_UI_BGeneral_HeadD_bai";
				break;
			case 3:
				str="SG_UI_BGeneral_HeadD_lv";
				break;
			case 4:
				str="SG_UI_BGeneral_HeadD_lan";
				break;
			case 5:
				str="SG_UI_BGeneral_HeadD_zi";
				break;
		}
		return str;
    }

    void MSGItemTipe(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0f);
        ErrorCodeWnd.ShowItemGetTips(this.tid);
    }
}
