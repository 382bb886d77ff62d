/*
 * Keeps a static table from a type string to a handler and calls the handler for that string with
 * one parameter. When no handler is registered for the string, it logs a warning instead.
 */
using System.Collections.Generic;
using UnityEngine;

public class HtmlCallback
{
    public delegate bool HtmlCallbackHandle(string pram);

    private static Dictionary<string, HtmlCallbackHandle> HtmlCallbackDic = new Dictionary<string, HtmlCallbackHandle>();

    public static void Init()
    {
    }

    public static void OnHtml(string type, string pram)
    {
        if (HtmlCallbackDic.ContainsKey(type))
        {
            // The bool the handler returns is discarded.
            HtmlCallbackDic[type](pram);
        }
        else
        {
            Debug.LogWarning("Html<"+type+"> is not exist !");
        }
    }

    public static void Add(string type, HtmlCallbackHandle callback)
    {
        // A second registration for the same type is ignored, so the first handler added stays in
        // place.
        if (HtmlCallbackDic.ContainsKey(type))
        {
            return;
        }

        HtmlCallbackDic.Add(type, callback);
    }
}
