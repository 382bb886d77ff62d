/*
 * Drives the flag editor: four grids of selectable colour, shape, badge and badge colour items,
 * plus a live preview through GuildFlagComponent. Show is the entry point. It loads the option
 * lists once, resets out-of-range indices to 0, wires the create and cancel buttons and, on its
 * first call only, builds the grids and draws the preview. Each click handler reads the item's
 * index back from its GameObject name, moves the select marker from the old grid child to the new
 * one and redraws the preview. Creating sends the four indices as a comma-separated string on
 * notification 1179652, which GuildPreWnd parses back into the flag icon, and then closes the
 * editor window.
 */
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using SanGuo.DB;
using CALNEREN.Patterns;
public class GuildFlagCreateComponent : MonoBehaviour
{
    public UIGrid colorGrid;
    public UIGrid shapeGrid;
    public UIGrid badgeGrid;
    public UIGrid badgeColorGrid;
    public GameObject gridItem;
    public GameObject colorItem;
    public GuildFlagComponent guildFlag;
    public UIButton createGuildBtn;
    public UIButton cancelBtn;

    /// <summary>
    /// Set once the grids have been built. Later Show calls only update the stored indices and
    /// button handlers, so the grids keep the markers drawn on the first call.
    /// </summary>
    bool init = false;
    int colorSelect = 0;
    int shapeSelect = 0;
    int badgeSelect = 0;
    int badgeColorSelect = 0;
    
    /// <summary>
    /// Guards InitData so the option lists are read from the database once per component.
    /// </summary>
    bool initFlagData = false;
    List<string> mFlagShapes = new List<string>();
    List<string> mFlagBadge = new List<string>();
    List<string> mFlagColors = new List<string>();
    List<string> mFlagBadgeColors = new List<string>();


    /// <summary>
    /// Reads the same four guild base entries, in the same order, as GuildFlagComponent, so an
    /// index chosen here points at the same option the preview draws.
    /// </summary>
    private void InitData()
    {
        if (!initFlagData)
        {
            initFlagData = true;
            SanGuo.DB.GuildBase node = DBStore.instance.getGuildBase(23);

            CommonFunc.StringSplitListValue(node.Value, mFlagColors, ',');
            node = (DBStore.instance.getGuildBase(24));

            CommonFunc.StringSplitListValue(node.Value, mFlagShapes, ',');
            node = (DBStore.instance.getGuildBase(25));

            CommonFunc.StringSplitListValue(node.Value, mFlagBadge, ',');
            node = (DBStore.instance.getGuildBase(46));

            CommonFunc.StringSplitListValue(node.Value, mFlagBadgeColors, ',');
        }
    }
    /// <summary>
    /// Items are added as children in index order and each is named after its index. The click
    /// handlers depend on both: they parse the name and fetch child i with GetChild.
    /// </summary>
    public void ShowColor()
    {
        for (int i = 0; i < mFlagColors.Count; i++)
        {
            GameObject go = NGUITools.AddChild(colorGrid.gameObject, colorItem);
            NGUITools.SetActive(go, true);
            UISprite flagColor = go.transform.FindChild("front").GetComponent<UISprite>();
            flagColor.color = NGUIText.ParseColor24(mFlagColors[i], 0);
            if (colorSelect == i)
            {
                SetSelectItem(go, true);
            }
            else
            {
                SetSelectItem(go, false);
            }
            go.name = i.ToString();
            UIEventListener.Get(go).onClick = OnClickColorItem;

        }
        colorGrid.Reposition();
    }

    public void ShowShape()
    {
        for (int i = 0; i < mFlagShapes.Count; i++)
        {
            GameObject go = NGUITools.AddChild(shapeGrid.gameObject, gridItem);
            NGUITools.SetActive(go, true);

            UISprite flagShape = go.transform.FindChild("front").GetComponent<UISprite>();
            // Shape and badge items show the option name as the sprite, tinted black over the
            // ICON_BK_Ban background.
            flagShape.spriteName = mFlagShapes[i];
            flagShape.color = new Color(0, 0, 0);

            UISprite bg = go.transform.FindChild("bg").GetComponent<UISprite>();
            bg.spriteName = "ICON_BK_Ban";

            if (shapeSelect == i)
            {
                SetSelectItem(go, true);
            }
            else
            {
                SetSelectItem(go, false);
            }
            go.name = i.ToString();
            UIEventListener.Get(go).onClick = OnClickShapeItem;
        }
        shapeGrid.Reposition();
    }
    public void ShowBadge()
    {
        for (int i = 0; i < mFlagBadge.Count; i++)
        {
            GameObject go = NGUITools.AddChild(badgeGrid.gameObject, gridItem);
            NGUITools.SetActive(go, true);

            UISprite flagBadge = go.transform.FindChild("front").GetComponent<UISprite>();
            flagBadge.spriteName = mFlagBadge[i];
            flagBadge.color = new Color(0, 0, 0);

            UISprite bg = go.transform.FindChild("bg").GetComponent<UISprite>();
            bg.spriteName = "ICON_BK_Ban";

            if (badgeSelect == i)
            {
                SetSelectItem(go, true);
            }
            else
            {
                SetSelectItem(go, false);
            }
            go.name = i.ToString();
            UIEventListener.Get(go).onClick = OnClickBadgeItem;
        }
        badgeGrid.Reposition();
    }

    public void ShowBadgeColor()
    {
        for (int i = 0; i < mFlagBadgeColors.Count; i++)
        {
            GameObject go = NGUITools.AddChild(badgeColorGrid.gameObject, colorItem);
            NGUITools.SetActive(go, true);
            UISprite flagColor = go.transform.FindChild("front").GetComponent<UISprite>();
            flagColor.color = NGUIText.ParseColor24(mFlagBadgeColors[i], 0);
            if (badgeColorSelect == i)
            {
                SetSelectItem(go, true);
            }
            else
            {
                SetSelectItem(go, false);
            }
            go.name = i.ToString();
            UIEventListener.Get(go).onClick = OnClickBadgeColorItem;

        }
        badgeColorGrid.Reposition();
    }

    public void OnClickColorItem(GameObject go)
    {
        Debug.Log("OnClickColorItem");
        int lastSelect = colorSelect;
        // The item name holds the index, so "3" gives 3. If the name does not parse, TryParse
        // writes 0, which selects the first item.
        int.TryParse(go.name, out colorSelect);
        // Clicking the item that is already selected changes nothing and does not redraw the
        // preview.
        if (lastSelect != colorSelect)
        {
            Transform lastObj = colorGrid.GetChild(lastSelect);
            SetSelectItem(lastObj.gameObject, false);

            Transform currObj = colorGrid.GetChild(colorSelect);
            SetSelectItem(currObj.gameObject, true);

            ChangeFlag();
        }
    }

    public void OnClickShapeItem(GameObject go)
    {
        Debug.Log("OnClickShapeItem");
        int lastSelect = shapeSelect;
        int.TryParse(go.name, out shapeSelect);
        if (lastSelect != shapeSelect)
        {
            Transform lastObj = shapeGrid.GetChild(lastSelect);
            if(lastObj != null)
                SetSelectItem(lastObj.gameObject, false);
            Transform currObj = shapeGrid.GetChild(shapeSelect);
            SetSelectItem(currObj.gameObject, true);

            ChangeFlag();
        }

    }

    public void OnClickBadgeItem(GameObject go)
    {
        Debug.Log("OnClickBadgeItem");
        int lastSelect = badgeSelect;
        int.TryParse(go.name, out badgeSelect);
        if (lastSelect != badgeSelect)
        {
            Transform lastObj = badgeGrid.GetChild(lastSelect);
            if (lastObj != null)
                SetSelectItem(lastObj.gameObject, false);
            Transform currObj = badgeGrid.GetChild(badgeSelect);
            SetSelectItem(currObj.gameObject, true);

            ChangeFlag();
        }
    }

    public void OnClickBadgeColorItem(GameObject go)
    {
        Debug.Log("OnClickBadgeColorItem");
        int lastSelect = badgeColorSelect;
        int.TryParse(go.name, out badgeColorSelect);
        if (lastSelect != badgeColorSelect)
        {
            Transform lastObj = badgeColorGrid.GetChild(lastSelect);
            if (lastObj != null)
                SetSelectItem(lastObj.gameObject, false);
            Transform currObj = badgeColorGrid.GetChild(badgeColorSelect);
            SetSelectItem(currObj.gameObject, true);

            ChangeFlag();
        }
    }

    /// <summary>
    /// Each item prefab needs a child named select, and that child's active state is the only
    /// selection marker.
    /// </summary>
    private void SetSelectItem(GameObject go, bool select)
    {
        GameObject selectObj = go.transform.FindChild("select").gameObject;
        if (select)
        {
            NGUITools.SetActive(selectObj, true);
        }
        else
        {
            NGUITools.SetActive(selectObj, false);
        }
    }

    /// <summary>
    /// Calls Show rather than Change so the preview loads its own option lists on first use.
    /// </summary>
    private void ChangeFlag()
    {
        guildFlag.Show(colorSelect, shapeSelect, badgeSelect, badgeColorSelect);
    }

    public void OnClickCancel(GameObject go)
    {
        Game.GetUIManager().CloseWnd(GuildFlagEditWnd.NAME,false);
    }
    /// <summary>
    /// Example: Show(7, -1, 2, 0) with six colours and at least three badges gives colour 0, shape
    /// 0, badge 2 and badge colour 0.
    /// </summary>
    public void Show(int color, int shape, int badge, int badgeColor)
    {
        InitData();
        if (color >= mFlagColors.Count || color < 0)
            color = 0;
        if (shape >= mFlagShapes.Count || shape < 0)
            shape = 0;
        if (badge >= mFlagBadge.Count || badge < 0)
            badge = 0;
        if (badgeColor >= mFlagBadgeColors.Count || badgeColor < 0)
            badgeColor = 0;
        colorSelect = color;
        shapeSelect = shape;
        badgeSelect = badge;
        badgeColorSelect = badgeColor;
        // Handlers are assigned rather than added, so calling Show again does not stack duplicate
        // click handlers.
        UIEventListener.Get(createGuildBtn.gameObject).onClick = OnClickCreateGuild;
        UIEventListener.Get(cancelBtn.gameObject).onClick = OnClickCancel;
        if (!init)
        {
            ShowColor();
            ShowBadge();
            ShowShape();
            ShowBadgeColor();
            // Draws the preview after the grids so it starts with the clamped selection.
            ChangeFlag();
            init = true;
        }
    }
    public void OnClickCreateGuild(GameObject go)
    {
        // Clamps again so the sent string holds only in-range indices. For example, colour 2,
        // shape 0, badge 5 and badge colour 1 give "2,0,5,1".
        if (colorSelect >= mFlagColors.Count || colorSelect < 0)
            colorSelect = 0;
        if (shapeSelect >= mFlagShapes.Count || shapeSelect < 0)
            shapeSelect = 0;
        if (badgeSelect >= mFlagBadge.Count || badgeSelect < 0)
            badgeSelect = 0;
        if (badgeColorSelect >= mFlagBadgeColors.Count || badgeColorSelect < 0)
            badgeColorSelect = 0;
        string flag = string.Format("{0},{1},{2},{3}", colorSelect, shapeSelect, badgeSelect, badgeColorSelect);
        // GuildPreWnd listens for 1179652 and accepts the string only when it splits into exactly
        // four numbers.
        Facade.Instance.SendNotification(1179652, flag);
        Game.GetUIManager().CloseWnd(GuildFlagEditWnd.NAME,false);
    }
}
