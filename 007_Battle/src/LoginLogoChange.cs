/*
 * Chooses the login logo by SDK channel prefix. If none is assigned, it falls back to a UISprite
 * on the same object. Two prefixes swap to another sprite sized to its atlas entry, and two other
 * prefixes hide the logo.
 */
using UnityEngine;

public class LoginLogoChange :MonoBehaviour 
{
    public UISprite logo;

    void Start()
    {
        if (logo == null)
        {
            logo = gameObject.GetComponent<UISprite>();
        }
        if (logo != null)
        {
            // 如果平台SDK渠道是安卓              
            if (SDKProxy.GetSDKChannel().StartsWith("anjp") || SDKProxy.GetSDKChannel().StartsWith("jpan"))
            {
                logo.spriteName = "SG_UI_ALogin_Logo1";
                logo.SetDimensions(logo.GetAtlasSprite().width, logo.GetAtlasSprite().height);
            }
            // 如果SDK渠道 是外网的 所有渠道
            if (SDKProxy.GetSDKChannel().StartsWith("dny") || SDKProxy.GetSDKChannel().StartsWith("gat"))
            {
                logo.gameObject.SetActive(false);
            }
        }
    }
}
