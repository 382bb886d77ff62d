/*
 * Packs the main and gloss textures of a set of weapon meshes into one atlas and switches every
 * weapon to a single shared material loaded from Resources. The first pass collects two textures
 * for each weapon that has a MeshRenderer, in weapon order, and PackTextures returns one rect per
 * input in that same order. The second pass walks the weapons in the same order and turns each
 * mesh's UVs into two atlas-space sets, mapping the first to the main-texture rect and the second
 * to the gloss rect.
 */
using UnityEngine;

/// <summary>
/// 武器合图
/// </summary>
public class CombinWeaponTexture
{
    private Material mCombinMat;
    private Texture2D mCombinTexture;

    private string mMainTexName = "_MainTex"; 
    private string mGlossTexName = "_GlossTex";

    public static readonly CombinWeaponTexture instance = new CombinWeaponTexture();
    public void Combin(GameObject[] weapons)
    {
        mCombinMat = Resources.Load("Prefabs/Characters/WeaponCombin") as Material;
        // Sized for two textures per weapon, then trimmed to the count actually filled, so skipped
        // weapons leave no gaps in the pack.
        Texture2D[] textures = new Texture2D[weapons.Length * 2];
        int idx = 0;
        for (int i = 0; i < weapons.Length; i++)
        {
            if (weapons[i] != null)
            {
                MeshRenderer renderer = weapons[i].GetComponent<MeshRenderer>();
                if (renderer != null)
                {
                    textures[idx++] = renderer.material.GetTexture("_MainTex");
                    textures[idx++] = renderer.material.GetTexture("_GlossTex");
                }
            }
        }

        System.Array.Resize(ref textures, idx);
        mCombinTexture = new Texture2D(1024, 1024);
        // Leaves 2 pixels of padding between textures. The returned rects are in normalized atlas
        // coordinates.
        Rect[] uv2 = mCombinTexture.PackTextures(textures, 2);

        if (mCombinMat != null)
        {
            mCombinMat.SetTexture(mMainTexName, mCombinTexture);
            mCombinMat.SetTexture(mGlossTexName, mCombinTexture);
        }

        idx = 0;
        for (int i = 0; i < weapons.Length; i++)
        {
            if (weapons[i] != null)
            {
                MeshFilter mf = weapons[i].GetComponent<MeshFilter>();
                MeshRenderer renderer = weapons[i].GetComponent<MeshRenderer>();
                if (mf != null && renderer != null)
                {
                    Mesh mesh = mf.mesh;
                    Vector2[] uvs = new Vector2[mesh.uv.Length];
                    Vector2[] uv1s = new Vector2[mesh.uv.Length];
                    for (int j = 0; j < mesh.uv.Length; j++)
                    {
                        // Maps each 0–1 UV into the weapon's rect. Example: UV (0.5, 0.5) with
                        // xMin 0.25, yMin 0, width 0.5 and height 0.25 gives (0.5, 0.125).
                        uvs[j] = new Vector2(uv2[idx].xMin + mesh.uv[j].x * uv2[idx].width, uv2[idx].yMin + mesh.uv[j].y * uv2[idx].height);
                        uv1s[j] = new Vector2(uv2[idx + 1].xMin + mesh.uv[j].x * uv2[idx + 1].width, uv2[idx + 1].yMin + mesh.uv[j].y * uv2[idx + 1].height);
                    }

                    mesh.uv = uvs;
                    mesh.uv1 = uv1s;
                    renderer.material = mCombinMat;
                }
                // The index advances for every weapon with a renderer, even one without a
                // MeshFilter, matching the first pass, which counted renderers only.
                if (renderer != null)
                {
                    idx += 2;
                }
            }
        }
    }
}
