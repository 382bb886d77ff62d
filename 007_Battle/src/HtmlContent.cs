/*
 * Parses a marked-up string into a flat list of HtmlNode and lays the nodes out in rows no wider
 * than maxWidth. The constructor runs the whole pipeline. First, each color pair [rrggbb]...[-] is
 * swapped for placeholder tokens so link parsing only has to recognise one token shape. Next, the
 * text is split at newlines into break, text, link and color nodes. Then the tokens are restored
 * to their original codes with zero width. Finally, the nodes are wrapped, and an overflowing node
 * is split at the row end. ShowContent and GetHtmlNodes expose the result.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HtmlContent
{
    /// <summary>
    /// This is set only after the whole pipeline has run. It stays false for null or empty text;
    /// then Nodes stays null and ShowContent returns a fixed message.
    /// </summary>
    private bool _isAnalysised = false;
    private List<HtmlNode> Nodes;
    private string _text = string.Empty;
    private int _maxWidth;
    private UIFont _font;
    private Vector3 _defaultScale;
    /// <summary>
    /// Holds the index of the last row after wrapping. It starts at 0 and grows by one for every
    /// break node in the final list, so a three-row result leaves 2.
    /// </summary>
    private int rowCount;

    public HtmlContent(string text, UIFont font, Vector3 defaultScale, int maxWidth)
    {
        _text = text;
        _font = font;
        _defaultScale = defaultScale;
        _maxWidth = maxWidth;
        _HtmlNodeAnalysis();
    }

    /// <summary>
    /// Joins the nodes in order, writing a newline for each break node and ShowText for every other
    /// node. COLOR nodes contribute their restored code, so the label still receives it.
    /// </summary>
    public string ShowContent
    {
        get
        {
            string text = string.Empty;
            if (_isAnalysised)
            {
                for (int i = 0; i < Nodes.Count; i++)
                {
                    if( Nodes[i].Type == HtmlNode.NodeType.BR)
                    {
                        text += "\n";
                    }
                    else {
                        text += Nodes[i].ShowText;
                    }
                }
            }
            else
            {
                text = "Html is not Analysised !";
            }

            return text;
        }
    }

    public int RowCount
    {
        get { return rowCount; }
    }

    /// <summary>
    /// Returns the list itself, so callers see, and can change, the same nodes ShowContent reads;
    /// it is null when the text was empty.
    /// </summary>
    public List<HtmlNode> GetHtmlNodes
    {
        get
        {
            return Nodes;
        }
    }

    private void _HtmlNodeAnalysis()
    {
        if (string.IsNullOrEmpty(_text))
        {
            return;
        }

        // This must run first. It rewrites _text, replacing each color code with a 33-character
        // token, and the returned map is what _RestoreColorCode needs to undo that after parsing.
        var replaceKeyValue = _ReplaceColorCode();
        Nodes = _GetHtmlNodes(_text);
        Nodes = _RestoreColorCode(Nodes, replaceKeyValue);
        // Wrapping comes last because it depends on the widths _RestoreColorCode assigns.
        Nodes = _SplitHtmlNodeByWidth2(Nodes, _maxWidth);
        _isAnalysised = true;
    }
    List<HtmlNode> _GetHtmlNodes(string text)
    {
        // Each newline becomes a BR node between rows, so "a\n\nb" gives a, BR, BR, b; an empty
        // row adds nothing but its break.
        string[] rows = text.Split('\n');
        List<HtmlNode> nodes = new List<HtmlNode>();

        for (int i = 0; i < rows.Length;i++)
        {
            if (i != 0)
            {
                nodes.Add(HtmlCommonFunc.GetBrHtmlNode());
            }
            string rowText = rows[i];
            // Each call removes a prefix of rowText, so the loop ends when the row is used up. A
            // link rejected with false is removed without adding a node.
            while (!string.IsNullOrEmpty(rowText))
            {
                HtmlNode htmlNode = new HtmlNode();
                bool isNodeAdd = _HtmlNodeAnalysis(HtmlSymbolMrg.Instance.GetHtmlSymbol(HtmlSymbolMrg.HtmlSymbolType.HREF), ref rowText, ref htmlNode);
                if (isNodeAdd)
                {
                    nodes.Add(htmlNode);
                }
            }
        }


        return nodes;
    }

    /// <summary>
    /// Cuts the next node off the front of text and returns it through node. The node is a color
    /// token, a whole link, or the plain text up to whichever of those two comes first.
    /// </summary>
    bool _HtmlNodeAnalysis(HtmlSymbolMrg.HtmlSymbol symbol, ref string text, ref HtmlNode node)
    {
        int startPreIndex = text.IndexOf(symbol.SymbolStartPrefix);
        // Every token made by HtmlCommonFunc.ReplaceColorCode begins with this text, so this finds
        // the next color start or end token.
        int colorIndex = text.IndexOf("[HTML_$$$$$$$$$$");

        // find color first
        if ((colorIndex != -1 && startPreIndex > colorIndex) || (startPreIndex == -1 && colorIndex != -1))
        {
            // SYMBOL COLOR START 
            if (colorIndex == 0)
            {
                // Start and end tokens are both 33 characters: "[", the 15-character prefix, ten
                // digits, and "_Start]" or "_Ender]".
                node.HtmlText = text.Substring(0, 33);
                node.SingleText = string.Empty;
                node.ShowText = node.HtmlText;
                node.Type = HtmlNode.NodeType.COLOR;
                text = text.Substring(colorIndex + 33);
                return true;
            }
            else
            {
                // Plain text comes before the token, so the shared tail below emits that text and
                // leaves the token for the next call.
                startPreIndex = colorIndex;
            }
        }
        else
        {
            // no colors
            if (startPreIndex == -1)
            {
                // With no link and no token left, the rest of the row becomes one text node.
                node.HtmlText = text;
                node.ShowText = text;
                node.Type = HtmlNode.NodeType.TEXT;
                node.SingleText = node.ShowText;
                text = string.Empty;
                return true;
            }
            else if (startPreIndex == 0)
            {
                // The link runs through the first "</a>". That slice is parsed by the overload
                // below and is removed from text whether or not it yields a node.
                int endIndex = text.IndexOf(symbol.SymbolEnd) + symbol.SymbolEnd.Length;
                bool bReturn = _HtmlNodeAnalysis(symbol, text.Substring(0, endIndex), ref node);
                text = text.Substring(endIndex);
                return bReturn;
            }
        }

        // Plain text before a link or token becomes its own node, and the link or token stays at
        // the front of text for the next call.
        node.HtmlText = text.Substring(0, startPreIndex);
        node.ShowText = text.Substring(0, startPreIndex);
        node.Type = HtmlNode.NodeType.TEXT;
        node.SingleText = node.ShowText;
        text = text.Substring(startPreIndex);
        return true;
    }

    /// <summary>
    /// Parses one complete link such as &lt;a href='open' pram='5'/&gt;Shop&lt;/a&gt;. The shown
    /// text lies between "/&gt;" and "&lt;/a", here Shop, and the part between "&lt;a " and "/&gt;"
    /// goes to _GetHtmlPram. Returns false without filling node when the shown text would be empty.
    /// </summary>
    bool _HtmlNodeAnalysis(HtmlSymbolMrg.HtmlSymbol symbol, string text, ref HtmlNode node)
    {
        int index = text.IndexOf(symbol.SymbolStartProfix) + symbol.SymbolStartProfix.Length;
        int indexEnder = text.IndexOf(symbol.SymbolEndPrefix);

        if (index >= indexEnder)
        {
            return false;
        }

        node.HtmlText = text;
        node.IsHtml = true;
        // substring between '>' and '</'
        node.ShowText = text.Substring(index, indexEnder - index);
        node.Type = HtmlNode.NodeType.HREF;
        node.SingleText = node.ShowText;

        // prefHref is the index just after "<a " and endHref is a length, so the slice is the
        // attribute text, here href='open' pram='5'.
        int prefHref = text.IndexOf(symbol.SymbolStartPrefix) + symbol.SymbolStartPrefix.Length;
        int endHref = text.IndexOf(symbol.SymbolStartProfix) - prefHref;
        string htmlHref = text.Substring(prefHref, endHref);

        string fun = string.Empty; string pram = string.Empty;
        _GetHtmlPram(htmlHref, out fun, out pram);
        node.HtmlFun = fun;
        node.HtmlPram = pram;
        return true;
    }

    /// <summary>
    /// Expects the order href='...' pram='...'. fun is the text between "href='" and "' pram='",
    /// and pram runs from there to the end minus the closing quote. For href='open' pram='5' that
    /// gives open and 5.
    /// </summary>
    void _GetHtmlPram(string htmlHref, out string fun, out string pram)
    {
        string preText = "href='";
        string endText = "' pram='";
        int preCount = preText.Length;
        int endCount = endText.Length;
        fun = htmlHref.Substring(preCount, htmlHref.IndexOf(endText) - preCount);
        pram = htmlHref.Substring((htmlHref.IndexOf(endText) + endCount), htmlHref.Length - 1 - htmlHref.IndexOf(endText) - endCount);
    }

    // 重新拆分以符合规定的宽度
    private List<HtmlNode> _SplitHtmlNodeByWidth2(List<HtmlNode> nodes, int width)
    {
        // Lays nodes into rows no wider than _maxWidth, with widthTotal tracking the used width of
        // the current row. With _maxWidth 100, scale 20 and 70 already used, "abcdef" (width 60)
        // becomes "abc" at PosX 70, a break, and "def" at PosX 0 on the next row.
        int widthTotal = 0;
        List<HtmlNode> returnNodes = new List<HtmlNode>();
        int count = 0;
        rowCount = 0;
        while (count < nodes.Count)
        {
            HtmlNode node = nodes[count];
            if (HtmlNode.NodeType.BR == node.Type)
            {
                _AddNode(ref returnNodes,ref count, ref rowCount, ref widthTotal, node);
            }
            else if (widthTotal + node.Width > _maxWidth)
            {
                // At least one full-width character (_defaultScale.x) still fits, so the node is
                // split across the row end.
                if ((_maxWidth - widthTotal) >= _defaultScale.x)
                {
                    HtmlNode newNode = new HtmlNode();
                    _SplitHtmlNode(widthTotal, ref node, ref newNode);
                    _AddNode(ref returnNodes, ref count, ref rowCount, ref widthTotal, node);
                    // _AddNode always advances count, so stepping it back keeps the extra break
                    // and remainder from skipping input nodes; count moves on by one per input
                    // node.
                    count--;
                    _AddNode(ref returnNodes, ref count, ref rowCount, ref widthTotal, HtmlCommonFunc.GetBrHtmlNode());
                    count--;
                    _AddNode(ref returnNodes, ref count, ref rowCount, ref widthTotal, newNode);
                }
                else
                {
                    // Less room than one full-width character is left, so a new row starts and the
                    // node goes on it whole at PosX 0.
                    _AddNode(ref returnNodes, ref count, ref rowCount, ref widthTotal, HtmlCommonFunc.GetBrHtmlNode());
                    count--;
                    _AddNode(ref returnNodes, ref count, ref rowCount, ref widthTotal, node);
                }
            }
            else
            {
                _AddNode(ref returnNodes, ref count, ref rowCount, ref widthTotal, node);
            }
        }
        return returnNodes;
    }

    /// <summary>
    /// Appends node and stamps its position. A break resets the row width to 0 and raises the row
    /// index. Any other node takes PosX from the current width and then widens the row. Each call
    /// advances count by one.
    /// </summary>
    private void _AddNode(ref List<HtmlNode> returnNodes,ref int count, ref int rowCount, ref int widthTotal, HtmlNode node)
    {
        if (HtmlNode.NodeType.BR == node.Type)
        {
            widthTotal = 0;
            rowCount++;
            count++;
            returnNodes.Add(node);
        }
        else
        {
            node.PosX = widthTotal;
            node.RowCount = rowCount;
            returnNodes.Add(node);
            widthTotal += node.Width;
            count++;
        }
    }

    /// <summary>
    /// Splits node at the remaining row width: node keeps the part that fits, and newNode gets the
    /// rest along with the link data.
    /// </summary>
    private bool _SplitHtmlNode(int widthTotal, ref HtmlNode node, ref HtmlNode newNode)
    {
        newNode.HtmlFun = node.HtmlFun;
        newNode.HtmlPram = node.HtmlPram;
        newNode.IsHtml = node.IsHtml;
        newNode.Type = node.Type;
        int index = 0;
        string nonePartOne = node.SingleText;
        string nonePartTwo = nonePartOne;

        // index is where the split falls in the plain text; nonePartOne becomes the part that fits
        // and the return value the rest.
        string splitStrTwo = HtmlCommonFunc.SplitStringByWidth(ref nonePartOne, _maxWidth - widthTotal, _font, _defaultScale.x, out index);
        node.SingleText = nonePartOne;
        newNode.SingleText = splitStrTwo;
        //------first Node--------------
        if (node.HtmlText == nonePartTwo)
        {
            // For plain text nodes HtmlText equals SingleText, so the two halves apply directly.
            node.HtmlText = nonePartOne;
            newNode.HtmlText = splitStrTwo;
        }
        else
        {
            // For a link, HtmlText is markup. GetSplitIndex takes the remainder's text as a regex
            // pattern over that markup and uses its single match, or else the first match at or
            // after index.
            string htmlText = node.HtmlText;
            int htmlTextIndex = HtmlCommonFunc.GetSplitIndex(newNode.SingleText, htmlText, index);
            node.HtmlText = htmlText.Substring(0, htmlTextIndex);
            newNode.HtmlText = htmlText.Substring(htmlTextIndex);
        }

        if (node.ShowText == nonePartTwo)
        {
            node.ShowText = nonePartOne;
            newNode.ShowText = splitStrTwo;
        }
        else
        {
            string showText = node.ShowText;
            int showTextIndex = HtmlCommonFunc.GetSplitIndex(newNode.SingleText, showText, index);
            node.ShowText = showText.Substring(0, showTextIndex);
            newNode.ShowText = showText.Substring(showTextIndex);
        }

        // Both widths are measured again from the new plain text of each half.
        node.Width = HtmlCommonFunc.GetTextTotalWidth(_defaultScale.x, node.SingleText, _font);
        newNode.Width = HtmlCommonFunc.GetTextTotalWidth(_defaultScale.x, newNode.SingleText, _font);

        return true;
    }

    /// <summary>
    /// Replaces one color pair per pass until none are left, adding two map entries each pass;
    /// _text is changed in place.
    /// </summary>
    Dictionary<string, ReplaceStruct> _ReplaceColorCode()
    {
        Dictionary<string, ReplaceStruct> replaceKeyValues = new Dictionary<string, ReplaceStruct>();
        while (true)
        {
            if (!HtmlCommonFunc.ReplaceColorCode(ref _text, ref replaceKeyValues))
            {
                break;
            }
        }

        return replaceKeyValues;
    }

    private List<HtmlNode> _RestoreColorCode(List<HtmlNode> nodes, Dictionary<string, ReplaceStruct> replaceKeyValues)
    {
        List<HtmlNode> returnNodes = new List<HtmlNode>();
        for (int i = 0; i < nodes.Count; i++)
        {
            HtmlNode node = nodes[i];
            if (node.Type == HtmlNode.NodeType.COLOR)
            {
                // The node's text is exactly one token, so it becomes its original code: an
                // eight-character opening such as [ff0000] or the three-character [-].
                node.HtmlText = node.HtmlText.Replace(node.HtmlText, replaceKeyValues[node.HtmlText].oldValue);
                node.ShowText = node.ShowText.Replace(node.ShowText, replaceKeyValues[node.ShowText].oldValue);
                // Color codes take no width in layout, so they never push text onto the next row.
                node.Width = 0;
            }
            else {
                node.Width = HtmlCommonFunc.GetTextTotalWidth(_defaultScale.x, node.SingleText, _font);
            }
            returnNodes.Add(node);
        }
        return returnNodes;
    }
}
