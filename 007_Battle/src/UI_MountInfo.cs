/*
 * Shows one row of a property list: a localized name, a value, and an optional bonus.
 */
using UnityEngine;
using SanGuo.DB;
public class UI_MountInfo : MonoBehaviour {
    public UILabel name;
    public UILabel value;
    public UILabel addValue;
    public UILabel fight;
	void Start () {
	}
	
	void Update () {
	}


    /// <summary>
    /// A name of -1 marks a growth row whose raw value is divided by 100000, so 150000 shows 1.5,
    /// with no bonus. Any other name is a property id; its +bonus label shows only when addValue is
    /// nonzero, and the fight label is hidden.
    /// </summary>
    public void SetMountProperty(int name,int value,int addValue =0 )
    {
        if(name == -1)
        {
            this.name.text = Game.GetLanguageByKey("MountGrowth");
            this.value.text = string.Format("[b]{0}", (value / 100000f));
            this.value.gameObject.SetActive(true);
            this.addValue.gameObject.SetActive(false);
        }
        else
        {
            this.name.text = Game.GetLanguageByKey(CommonDefine.PropertyType(name).name);
            this.value.text = string.Format("[b]{0}[-]",value);
            this.addValue.text = string.Format("[b]+{0}[-]", addValue);
            if(addValue == 0)
            {
                this.addValue.gameObject.SetActive(false);
            }
            else
            {
                this.addValue.gameObject.SetActive(true);
            }
            this.value.gameObject.SetActive(true);
            fight.gameObject.SetActive(false);
        }
        this.gameObject.SetActive(true);
    }

}
