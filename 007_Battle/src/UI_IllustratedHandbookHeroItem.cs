/*
 * One hero cell in the handbook grid. SetIllustratedHandbookHeroItemData stores the hero's uid,
 * builds an icon with a star background, and fills in level, grade, job and battle state. It
 * disables the icon's collider, shows the upgrade marker when IfUpgrade finds something to
 * improve, and then activates the cell.
 */
using UnityEngine;


public class UI_IllustratedHandbookHeroItem : MonoBehaviour
{

    public Transform heroIcon;
    public UISprite ifUpgrade;

    [HideInInspector]
    public int uid;

    void Start()
    {

    }

    void Update()
    {

    }

    public void SetIllustratedHandbookHeroItemData(HeroBaseInfo info)
    {
        uid = (int)info.heroUid;
        // Loads the icon by skinID, as the upgrade window does. It always passes null, so every
        // call makes a new icon.
        GameObject go = Game.GetResourceManager().GetIconByKey(null, (int)info.skinID, IconType.HeroIcon, IconBgType.Star, IconSize.Thick);
        go.transform.parent = heroIcon.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.GetComponent<UIIconManager>().SetNewHeroLv(info.heroLevel);
        go.GetComponent<UIIconManager>().SetNewHeroQuantity((int)info.grade);
        go.GetComponent<UIIconManager>().SetIconJob(info.heroData.Job);

        go.GetComponent<UIIconManager>().ShowIfBattle(info.mainState);
        go.GetComponent<BoxCollider>().enabled = false;

        // The marker's visibility is recomputed on every fill, so a cell reused for another hero
        // hides a marker it no longer needs.
        ifUpgrade.gameObject.SetActive( IfUpgrade(info));

        gameObject.SetActive(true);
    }

    /// <summary>
    /// Returns true if the hero's own intensify or upgrade flag is set, or if any piece of
    /// equipment has its god-cast, intensify or quench flag set. With an empty equipment list only
    /// the hero's flags count.
    /// </summary>
    private bool IfUpgrade( HeroBaseInfo info)
    {
        bool b = false;
        if (info.intensifyBl || info.upgradeBl)
        {
            b = true;
        }
        for (int i = 0; i < info.equipBaseInfo.Count; ++i)
        {
            if (info.equipBaseInfo[i].godCastBl || info.equipBaseInfo[i].intensifyBl || info.equipBaseInfo[i].quenchBl)
            {
                b = true;
            }
        }
        return b;
    }
}
