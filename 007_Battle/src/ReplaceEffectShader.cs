/*
 * Swaps the shader on each active child renderer's material: the additive particle shader, or any
 * shader whose name starts with the alpha-blended particle name, becomes its RGBA counterpart,
 * once at Start.
 */
using UnityEngine;

public class ReplaceEffectShader : MonoBehaviour
{
	// Use this for initialization
	void Start () 
    {
	    Renderer[] arr = gameObject.GetComponentsInChildren<Renderer>();
        foreach (var item in arr)
        {
            if (item.material.shader.name == "Particles/Additive")
                item.material.shader = Shader.Find("Particles/AdditiveRGBA");
            if (item.material.shader.name.StartsWith("Particles/Alpha Blended"))
                item.material.shader = Shader.Find("Particles/Alpha Blended RGBA");
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
