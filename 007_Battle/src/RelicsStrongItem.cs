/*
 * Animates a relic property label so its number counts up from the value at the previous strength
 * level to the value at the current level. iTween interpolates the value and calls MoveStrongValue
 * each frame with it.
 */
using UnityEngine;
using System.Collections;
using SanGuo.DB;
public class RelicsStrongItem : MonoBehaviour
{

    UILabel name;

    int propertyID;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ShowNameEff(RelicsProxy.RelicsData.StrengthProperty property)
    {
        name = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "Name");

        if (property.addLevel != 0)
        {
            // Looks up the table rows for the old level (level minus addLevel) and the new level;
            // e.g. level 5 with addLevel 2 tweens from level 3's value to level 5's.
            RelicsStrength Prostrength = DBStore.instance.getRelicsStrengthbyTypeAndLevel((int)property.type, (int)(property.level - property.addLevel));
            RelicsStrength strength = DBStore.instance.getRelicsStrengthbyTypeAndLevel((int)property.type, (int)property.level);
            if (Prostrength != null && strength != null)
            {                
                property.addLevel = 0;
                // Only the first TotalValue entry of each row is shown; its id picks the property
                // name that MoveStrongValue prints.
                this.propertyID = Prostrength.TotalValue[0].id;
                Hashtable ht = new Hashtable();
                ht.Add("from", Prostrength.TotalValue[0].count);
                ht.Add("to", strength.TotalValue[0].count);
                ht.Add("time", 0.3f);
                ht.Add("onupdate", "MoveStrongValue");
                iTween.ValueTo(this.gameObject, ht);
            }
        }
    }

    /// <summary>
    /// iTween reaches this method through the onupdate string, so its name must match that string;
    /// the value is truncated to an int for display.
    /// </summary>
    void MoveStrongValue(float value)
    {
        name.text = string.Format("[b]{0}+{1}", Game.GetLanguageByKey( CommonDefine.PropertyType(propertyID).name),(int)value);
    }
}
