/*
 * ReplaceStruct pairs a color code with the token that replaces it while link markup is parsed.
 * HtmlSymbolMrg is a lazily created single instance that holds markup delimiters by type. Only
 * HREF is registered, with "<a ", "/>", "</a" and ">".
 */
using System;
using System.Collections.Generic;

public class ReplaceStruct
{
    public string oldValue = string.Empty;
    public string newValue = string.Empty;
}

public class HtmlSymbolMrg
{
    private static HtmlSymbolMrg _instance = null;

    public static HtmlSymbolMrg Instance
    {
        get
        {
            // The getter does not assign the result; the constructor stores itself in _instance.
            if (_instance == null)
                new HtmlSymbolMrg();
            return _instance;
        }
    }

    public HtmlSymbolMrg()
    {
        // Any later construction returns early, so that object registers no symbols and its
        // GetHtmlSymbol returns null.
        if (_instance != null)
        {
            return;
        }

        _instance = this;

        _Add(HtmlSymbolType.HREF, "<a ", "/>", "</a", ">");
    }

    public enum HtmlSymbolType
    {
        HREF = 0,
    };

    private Dictionary<HtmlSymbolType, HtmlSymbol> htmlSymbolDics = new Dictionary<HtmlSymbolType, HtmlSymbol>();

    public class HtmlSymbol
    {
        public HtmlSymbolType Type;
        public string SymbolStart = string.Empty;
        public string SymbolStartPrefix = string.Empty;
        public string SymbolStartProfix = string.Empty;
        public string SymbolEnd = string.Empty;
        public string SymbolEndPrefix = string.Empty;
        public string SymbolEndProfix = string.Empty;
    }

    private void _Add(HtmlSymbolType type, string startPrefix, string startProfix, string endPrefix, string endProfix)
    {
        HtmlSymbol symbol = new HtmlSymbol();
        symbol.Type = type;
        // For HREF this makes SymbolStart "<a />" and SymbolEnd "</a>".
        symbol.SymbolStart = startPrefix + startProfix;
        symbol.SymbolStartPrefix = startPrefix;
        symbol.SymbolStartProfix = startProfix;
        symbol.SymbolEnd = endPrefix + endProfix;
        symbol.SymbolEndPrefix = endPrefix;
        symbol.SymbolEndProfix = endProfix;
        htmlSymbolDics.Add(type, symbol);
    }

    public HtmlSymbol GetHtmlSymbol(HtmlSymbolType type)
    {
        // Returns null for any type that was not registered.
        if (htmlSymbolDics.ContainsKey(type))
        {
            return htmlSymbolDics[type];
        }
        return null;
    }
}
