/*
 * Renders a marked-up string under a parent NGUI object. CreateHtml clears the parent's children,
 * adds one container child, parses the text with HtmlContent and shows its ShowContent in a
 * top-left label. For each link node it then clones the link-line template into the container,
 * placed from the node's PosX and RowCount. Each clone gets an underline sprite and a box collider
 * sized to the node's width, plus a click listener. The template is held in a static field that
 * CreateHtml sets before building.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class HtmlComponent
{
    private static string HtmlNodeName = "HtmlNodeName";

    private static GameObject _HtmlLinkLineObj;
    public static HtmlContent CreateHtml(GameObject parent, GameObject htmlLinkLineObj, string text, int lineMaxWidth, Vector3 scale, UIFont font)
    {
        if (parent == null)
        {
            return null;
        }

        // Clearing happens before the empty check, so empty text still removes the old content and
        // then returns null.
        _ClearChildrens(parent);

        if (string.IsNullOrEmpty(text))
        {
            return null;
        }
        // _CreateHtml reads this static template for every link, so it has to be assigned before
        // that call.
        _HtmlLinkLineObj = htmlLinkLineObj;
        GameObject go = _CreateHtmlObj(parent, scale);
        return _CreateHtml(go, text, scale, font, lineMaxWidth);
    }

    private static GameObject _CreateHtmlObj(GameObject parent, Vector3 scale)
    {
        GameObject newObj = NGUITools.AddChild(parent);
        newObj.name = HtmlNodeName;
        newObj.layer = parent.layer;
        newObj.transform.localScale = Vector3.one;
        // The container sits scale.y up and at z -1, which places it in front of the parent's
        // plane.
        newObj.transform.localPosition = new Vector3(0, scale.y, -1);

        return newObj;
    }

    private static UILabel _GetUILabel(GameObject parent, string name, Vector3 pos, Vector3 scale, UIFont font)
    {
        GameObject newObj = NGUITools.AddChild(parent);
        newObj.name = name;
        UILabel label = newObj.AddComponent<UILabel>();
        label.transform.localScale = scale;
        label.font = font;
        label.pivot = UIWidget.Pivot.TopLeft;
        newObj.transform.localPosition = pos;
        return label;
    }

    private static void _ClearChildrens(GameObject parent)
    {
        while (parent.transform.GetChildCount() > 0)
        {
            NGUITools.Destroy(parent.transform.GetChild(0).gameObject);
        }
    }

    private static HtmlContent _CreateHtml(GameObject parent, string html, Vector3 scale, UIFont font, int lineMaxWidth)
    {
        HtmlContent htmlContent = new HtmlContent(html, font, scale, lineMaxWidth);
        // The single label holds all rows; it sits two units down from the container's top left.
        UILabel label = _GetUILabel(parent, "Content", new Vector3(0f, 2f, 0f), scale, font);

        label.text = htmlContent.ShowContent;

        List<HtmlNode> nodes = htmlContent.GetHtmlNodes;
        string noHtmlContent = HtmlCommonFunc.GetNohtmlContent(htmlContent.ShowContent);
        for (int i = 0; i < nodes.Count; i++)
        {
            if (nodes[i].Type != HtmlNode.NodeType.HREF)
            {
                continue;
            }

            // Activating the template for the copy makes the clone start active, while the
            // template itself goes back to hidden.
            _HtmlLinkLineObj.SetActive(true);
            GameObject newObj = NGUITools.AddChild(parent, _HtmlLinkLineObj);
            _HtmlLinkLineObj.SetActive(false);
            // Rows step down by scale.y plus the font texture height scaled by scale.y /
            // font.size. With scale.y 20, texHeight 24 and size 20, each row is 44, so row 2 sits
            // at y -88.
            newObj.transform.localPosition = new Vector3(nodes[i].PosX, -nodes[i].RowCount * (scale.y + font.texHeight * scale.y / font.size), -1f);

            UISprite line = newObj.GetComponentInChildren<UISprite>();
            // The underline is as long as the node's width, 2 units thick, and placed scale.y
            // below the row top.
            line.transform.localScale = new Vector3(nodes[i].Width, 2, 1);
            line.transform.localPosition = new Vector3(0, -scale.y, 0);

            BoxCollider lineBc = newObj.gameObject.AddComponent<BoxCollider>();
            // The collider covers the node's width and 1.5 rows of height, centred at half the
            // width.
            lineBc.size = new Vector3(nodes[i].Width, scale.y * 1.5f, -1);
            lineBc.center = new Vector3(0.5f * nodes[i].Width, -12, -1);

            UIEventListener.Get(newObj.gameObject).onClick = OnHtmlClickCallback;
        }
        return htmlContent;
    }

    private static void OnHtmlClickCallback(GameObject go)
    {
    }
}
