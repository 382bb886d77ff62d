/*
 * Fills one material slot for the god-cast screen from a GodCastMaterialData. A slot whose icon
 * string is not empty gets an icon, a count label and a click handler that shows item tips;
 * otherwise the whole slot is hidden and reset to its empty look. Star-based sprite and colour
 * lookups come from ItemBg and ItemBgColor.
 */
using UnityEngine;
using SanGuo.DB;

public class UI_GodCastMaterialItem : MonoBehaviour
{
    public UILabel lb;
    public Transform icon;
    public UISprite iconFrame;
    public UISprite iconBg;
    private GameObject go;
    /// <summary>
    /// Kept so that MSGItemTipe knows which item to show after SetGCMItemData returns.
    /// </summary>
    [HideInInspector]
    public int tid;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetGCMItemData(GodCastMaterialData data)
    {
        tid = data.tid;
        if (data.icon != string.Empty)
        {
            // Items of ItemType 4 use the hero debris icon set, and all other items use the item
            // icon set. Both branches place the icon the same way.
            if (DBStore.instance.getItem(data.tid).ItemType == 4)
            {
                go = Game.GetResourceManager().GetIconByKey(go, data.tid, IconType.HeroDebrisIcon, 10, IconSize.Fine);
                go.transform.parent = icon.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            }
            else
            {

                go = Game.GetResourceManager().GetIconByKey(go, data.tid, IconType.ItemIcon, 10, IconSize.Fine);
                go.transform.parent = icon.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            }
            icon.gameObject.SetActive(true);
            // The label always prints maxValue first and value second; only its colour tag
            // changes, switching when value exceeds maxValue.
            if (data.value > data.maxValue)
            {
                lb.text = "[fe0100]" + data.maxValue + "/" + data.value + "[-]";
            }
            else
            {
                lb.text = "[65ff01]" + data.maxValue + "/" + data.value + "[-]";
            }
            lb.gameObject.SetActive(true);
            // The background sprite and the frame are set from star but then hidden, so they show
            // only after another caller activates them.
            iconBg.spriteName = ItemBg(data.star);
            iconBg.gameObject.SetActive(false);
            // Star 2 gets its own frame sprite name; every other star uses the plain one.
            if (data.star == 2)
            {
                iconFrame.spriteName = "SG_UI_BGeneral_EquipBar)BAI";
            }
            else
            {
                iconFrame.spriteName = "SG_UI_BGeneral_EquipBar";
            }
            iconFrame.color = ItemBgColor(data.star);
            iconFrame.gameObject.SetActive(false);
            // The click handler is bound to the created icon object, not to the slot itself.
            UIEventListener.Get(go).onClick = MSGItemTipe;
            gameObject.SetActive(true);
        }
        else
        {
            // In the empty branch the slot is deactivated while its children are reset to the
            // empty background, a white frame and a hidden label.
            gameObject.SetActive(false);
            icon.gameObject.SetActive(false);
            iconBg.spriteName = "SG_UI_BBag_kong";
            iconFrame.color = new Color32(255, 255, 255, 255);
            lb.gameObject.SetActive(false);
            iconBg.gameObject.SetActive(true);
            iconFrame.gameObject.SetActive(true);
        }
    }
    private Color32 ItemBgColor(int star)
    {
        Color32 color;
        color = new Color32();
        // Stars 1 to 5 map to a colour. Any other value returns default(Color32), which is
        // transparent black.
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

    private string ItemBg(int star)
    {
        string str = string.Empty;
        // Stars 1 to 5 map to a background sprite name, with 1 and 2 sharing one. Any other value
        // returns an empty string.
        switch (star)
        {
            case 1:
                str = "SG_UI_BGeneral_HeadD_bai";
                break;
            case 2:
                str = "SG_UI_BGeneral_HeadD_bai";
                break;
            case 3:
                str = "SG_UI_BGeneral_HeadD_lv";
                break;
            case 4:
                str = "SG_UI_BGeneral_HeadD_lan";
                break;
            case 5:
                str = "SG_UI_BGeneral_HeadD_zi";
                break;
        }
        return str;
    }

    private void MSGItemTipe(GameObject go)
    {
        // Plays UI sound 1001 with no delay before showing the tips for the slot's stored tid.
        Game.GetAudioManager().PlayUIAudio(1001, 0f);
        ErrorCodeWnd.ShowItemGetTips(tid);
    }
}
