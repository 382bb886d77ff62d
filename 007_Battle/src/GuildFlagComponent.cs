/*
 * Renders a guild flag preview by feeding textures and colours into the flag mesh's material. Show
 * fills four option lists once from comma-separated guild base entries 23, 24, 25 and 46 (colours,
 * shapes, badges, badge colours), then hands the indices to Change. Change turns the chosen
 * indices into texture paths under Resources/Textures and HSL colours, and writes them into
 * material slots. Show must run before Change, since Change indexes lists that stay empty until
 * Show fills them.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuildFlagComponent : MonoBehaviour
{
    public delegate void ReadIconCallBack(Texture2D tex);

    bool init = false;
    int colorSelect = 0;
    int shapeSelect = 0;
    int badgeSelect = 0;
    int badgeColorSelect = 0;
    public SkinnedMeshRenderer flagMeshRender;
    public Camera camera;
    public RenderTexture renderTexture;

    public GameObject flagMesh ;
    List<string> mFlagShapes = new List<string>();
    List<string> mFlagBadge = new List<string>();
    List<string> mFlagColors = new List<string>();
    List<string> mFlagBadgeColors = new List<string>();

    public void Show(int color, int shape, int badge, int badgeColor)
    {
        if (!init)
        {
            mFlagColors.Clear();
            SanGuo.DB.GuildBase node = SanGuo.DB.DBStore.instance.getGuildBase(23);
            CommonFunc.StringSplitListValue(node.Value, mFlagColors, ',');
            mFlagShapes.Clear();
            node = (SanGuo.DB.DBStore.instance.getGuildBase(24));
            CommonFunc.StringSplitListValue(node.Value, mFlagShapes, ',');
            mFlagBadge.Clear();
            node = (SanGuo.DB.DBStore.instance.getGuildBase(25));
            CommonFunc.StringSplitListValue(node.Value, mFlagBadge, ',');
            mFlagBadgeColors.Clear();
            node = (SanGuo.DB.DBStore.instance.getGuildBase(46));
            CommonFunc.StringSplitListValue(node.Value, mFlagBadgeColors, ',');
            init = true;
        }

        Change(color, shape, badge, badgeColor);
    }

    public void Change(int color, int shape, int badge, int badgeColor)
    {
        // An index at or past the list end is ignored and the previous selection, initially 0, is
        // kept. For example, color 9 with six colours leaves colorSelect unchanged.
        if (color < mFlagColors.Count)
        {
            colorSelect = color;
        }
        if (shape < mFlagShapes.Count)
        {
            shapeSelect = shape;
        }
        if (badge < mFlagBadge.Count)
        {
            badgeSelect = badge;
        }
        if (badgeColor < mFlagBadgeColors.Count)
        {
            badgeColorSelect = badgeColor;
        }

        this.flagMeshRender.gameObject.layer = LayerMask.NameToLayer("Player");
        Material myMaterial = this.flagMeshRender.material;
       // Each shape has two textures: the name plus _D for the diffuse slot and the name plus _M
       // for the cover slot. Badges use the bare name.
       string shapeKeyD = "Textures/" + mFlagShapes[shapeSelect] + "_D";
        string shapeKeyM = "Textures/" + mFlagShapes[shapeSelect] + "_M";
        string badgeKey = "Textures/"+mFlagBadge[badgeSelect];
        // Colour strings are parsed as 24-bit hex values and converted to HSL before they reach
        // the shader.
        Color color32 = CommonFunc.RGB2HSL((Color32)NGUIText.ParseColor24(mFlagColors[colorSelect], 0));
        Color badgeColor32 = CommonFunc.RGB2HSL((Color32)NGUIText.ParseColor24(mFlagBadgeColors[badgeColorSelect], 0));

        Texture2D shapeTextureD = Resources.Load(shapeKeyD, typeof(Texture2D)) as Texture2D;
        Texture2D shapeTextureM = Resources.Load(shapeKeyM, typeof(Texture2D)) as Texture2D;
        Texture2D badgeTexture = Resources.Load(badgeKey, typeof(Texture2D)) as Texture2D;

        // A texture that fails to load leaves its slot as it was. mainTexture is overwritten in
        // turn, so it ends as the badge when that loads, otherwise as the last texture found.
        if (shapeTextureD != null)
        {
          myMaterial.mainTexture = shapeTextureD;
            myMaterial.SetTexture("_Diffuse", shapeTextureD);
        }
     
        if (shapeTextureM != null)
        {
            myMaterial.mainTexture = shapeTextureM;

            myMaterial.SetTexture("_CoverTex", shapeTextureM);
        }
        if (badgeTexture != null)
        { 
            myMaterial.mainTexture = badgeTexture;
            myMaterial.SetTexture("_BadgeTex", badgeTexture);
        }

        myMaterial.SetColor("_ChangeColor", color32);
        myMaterial.SetColor("_ChangeBadgeColor", badgeColor32);
    }
}
