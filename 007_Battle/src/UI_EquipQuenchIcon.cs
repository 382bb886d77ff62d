/*
 * Fills the equipment summary shown on the quench panel: the icon parented under this transform,
 * the colored name with a "+star" suffix for nonzero stars, the level text and the quench percent.
 */
using UnityEngine;
using SanGuo.DB;

public class UI_EquipQuenchIcon : MonoBehaviour {
    public UILabel name;
    public UILabel lv;
    public UILabel quench;
    public Transform icon;
    private GameObject go;
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }
    public void SetEquipQuenchIconInfo(EquipQuenchIconData data) {
      go = Game.GetResourceManager().GetIconByKey(go, data.tid, IconType.EquipIcon, 10, IconSize.Fine);
      go.transform.parent = transform;
      go.transform.localPosition = Vector3.zero;
      go.transform.localScale = Vector3.one;
        if (data.star != 0) {
            name.text = string.Format("[b]{0} [ff6d85]+{1}[-][-]", CommonDefine.NameColor((DBStore.instance).getEquip(data.tid).Colour, Game.GetLanguageByKey((DBStore.instance).getEquip(data.tid).NameID)), data.star);
        }
        else {
          name.text = string.Format("[b]{0}[-]", CommonDefine.NameColor((DBStore.instance).getEquip(data.tid).Colour, Game.GetLanguageByKey((DBStore.instance).getEquip(data.tid).NameID)));
        }
        lv.text = Game.GetLanguageByKeyValue("EquipUI000053", data.lv);
        // The percent is printed using the float's default formatting followed by %; it is not
        // rounded here.
        quench.text = string.Format("[b]{0}%[-]",data.quenchPercent);
    }
    /// <summary>
    /// Stars 0 to 4 map to white, 5 to 6 to green, 7 to 8 to blue and 9 to magenta. Any other star
    /// keeps the default Color32, which is all zero.
    /// </summary>
    Color32 IconFrameName(int star) {
        Color32 color = new Color32();
        switch (star) {
            case 0:
            case 1:
            case 2:
                color = new Color32(255, 255, 255, 255);
                break;
            case 3:
            case 4:
                color = new Color32(255, 255, 255, 255);
                break;
            case 5:
            case 6:
                color = new Color32(114, 255, 0, 255);
                break;
            case 7:
            case 8:
                color = new Color32(0, 181, 255, 255);
                break;
            case 9:
                color = new Color32(255, 0, 255, 255);
                break;
        }
        return color;
    }
}
