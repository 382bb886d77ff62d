/*
 * Fills the label block above one gem slot. SetGemItemInfo routes by its flag. True shows an
 * inlaid gem's name, level and property, or a placeholder name when the id is 0. False treats the
 * number as a locked slot index and shows an unlock hint. Each branch sets whether the level and
 * property labels are visible, so nothing from an earlier call stays shown.
 */
using UnityEngine;
using SanGuo.DB;

public class UI_GemInfo : MonoBehaviour
{
    //设置组件
    public UILabel name;
    public UILabel lv;
    public UILabel propertyName;
    public UILabel propertyValue;

    #region unity
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    #endregion

    #region 设置数据
    /// <summary>
    /// With bl false, tid is read as a slot index, not a gem id.
    /// </summary>
    public void SetGemItemInfo(int tid, bool bl)
    {
        if (bl)
        {
            ShowGemItemTrue(tid);
        }
        else
        {
            ShowGemItemFalse(tid);
        }
    }
    #endregion

    #region 显示底部信息
    void ShowGemItemTrue(int tid)
    {
        if (tid != 0)
        {
            DBStore DBS = DBStore.instance;
            Gem gem = DBS.getGem(tid);
            Item item = DBS.getItem(tid);
            name.text = Game.GetLanguageByKey(item.ItemName);
            lv.text = string.Format("{0}[b]{1}[-]", Game.GetLanguageByKey("Upgrade000002"), gem.Level);
            propertyName.text = Game.GetLanguageByKey(CommonDefine.PropertyType(gem.PropID).name);

            propertyValue.text = string.Format("[b]+{0}[-]", gem.PropValue);

            propertyName.gameObject.SetActive(true);
            propertyValue.gameObject.SetActive(true);
            lv.gameObject.SetActive(true);
        }
        else
        {
            name.text = Game.GetLanguageByKey("GemUI0000011");
            propertyName.gameObject.SetActive(false);
            propertyValue.gameObject.SetActive(false);
            lv.gameObject.SetActive(false);
        }
    }

    void ShowGemItemFalse(int i)
    {
        // Only indices 1 and 2 set the text; for any other index the name keeps whatever text it
        // had before.
        if (i == 1) name.text = Game.GetLanguageByKeyValue("GemUI0000004", new object[] { "+2", "2" });
        if (i == 2) name.text = Game.GetLanguageByKeyValue("GemUI0000004", new object[] { "+4", "3" });
        propertyName.gameObject.SetActive(false);
        propertyValue.gameObject.SetActive(false);
        lv.gameObject.SetActive(false);
    }
    #endregion
}
