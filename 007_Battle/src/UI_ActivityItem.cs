/*
 * Shows one entry of the activity list. SetActivityItemData stores the ActivityBaseInfo and looks
 * up the matching Activity row in DBStore by tollgateID. From that row and the info it fills the
 * count, spirit cost, description, name and icon. The open flag then either greys the entry and
 * hides its stats, or colours the name by the entry's index and shows them. UI_ActivityWnd later
 * reads mInfo and index from the clicked GameObject.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;

public class UI_ActivityItem : MonoBehaviour
{
    public UILabel name;
    public UISprite nameSp;
    public UISprite icon;
    public UISprite iconBG;
    public UILabel fightNum;
    public UILabel spiritExpend;
    public UISprite fightBg;
    public UILabel fightName;
    public UILabel fpiritName;
    public UILabel gainT;
    //活动ID
    private int actID = 0;

    [HideInInspector]
    public bool openBL;
    [HideInInspector]
    public ActivityBaseInfo mInfo;
    [HideInInspector]
    public int index;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// 设置item数据
    /// </summary>
    /// <param name="info"></param>
    public void SetActivityItemData(ActivityBaseInfo info)
    {
        mInfo = info;
        // Shows info.fightNum over the table's FightNum: fightNum 2 with FightNum 5 gives
        // "[b]2/5", where [b] is NGUI bold markup.
        fightNum.text = string.Format("[b]{0}/{1}", info.fightNum, DBStore.instance.getActivity(info.tollgateID).FightNum.ToString());
        spiritExpend.text = string.Format("[b]{0}", DBStore.instance.getActivity(info.tollgateID).SpiritExpend.ToString());
        // SetName below overwrites this with the localized activity name.
        name.text = info.tollgateID.ToString();
        gainT.text = Game.GetLanguageByKey(DBStore.instance.getActivity(info.tollgateID).Desc4ID);
        openBL = info.openBl;
        // The name text comes from this row's Name key and the sprite from its Icon.
        Activity lastActivity = DBStore.instance.getActivity(info.tollgateID);
        SetName(Game.GetLanguageByKey(lastActivity.Name));
        SetIcon(lastActivity.Icon);
        // SetActivityData assigns index before this call, so colouring uses this item's index.
        SetOpenBl(info.openBl, index);
    }

    /// <summary>
    /// 设置活动名称
    /// </summary>
    /// <param name="name"></param>
    private void SetName(string name)
    {
        this.name.text = name;
    }

    /// <summary>
    /// 设置ICON图片
    /// </summary>
    /// <param name="uisp"></param>
    private void SetIcon(string uisp)
    {
        // The sprite is taken from the child at path "BG", not from the icon field, and
        // MakePixelPerfect sizes it to the sprite's native size.
        UISprite icon = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "BG");
        icon.spriteName = uisp;
        icon.MakePixelPerfect();
    }
    /// <summary>
    /// 设置开启状态
    /// </summary>
    private void SetOpenBl(bool bl, int index)
    {
        // A closed activity gets a grey name and a black name sprite and BG icon, and six stat and
        // description objects are hidden.
        if (!bl)
        {
            name.color = new Color32(89, 89, 89, 255);
            nameSp.color = new Color(0, 0, 0);
            UISprite icon = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "BG");
            icon.color = new Color(0, 0, 0);
            fightNum.gameObject.SetActive(false);
            spiritExpend.gameObject.SetActive(false);
            fightBg.gameObject.SetActive(false);
            fightName.gameObject.SetActive(false);
            fpiritName.gameObject.SetActive(false);
            gainT.gameObject.SetActive(false);

        }
        else
        {
            // Only indices 0, 1 and 2 get a name colour; any other index keeps the label's current
            // colour.
            if (index == 0)
            {
                name.color = new Color32(209, 154, 47, 255);
            }
            else if(index == 1)
            {
                name.color = new Color32(168, 22, 0, 255);
            }
            else if (index == 2)
            {
                name.color = new Color32(94, 0, 129, 255);
            }
            // White tints restore the sprites that the closed branch blackened.
            nameSp.color = new Color(1, 1, 1);
            UISprite icon = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "BG");
            icon.color = new Color(1, 1, 1);
            fightNum.gameObject.SetActive(true);
            spiritExpend.gameObject.SetActive(true);
            fightBg.gameObject.SetActive(true);
            fightName.gameObject.SetActive(true);
            // gainT is hidden when closed and is re-enabled here with the other labels.
            fpiritName.gameObject.SetActive(true);
            gainT.gameObject.SetActive(true);
        }
    }
}
