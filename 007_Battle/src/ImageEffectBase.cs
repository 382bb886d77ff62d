using UnityEngine;

/// <summary>
/// Base for camera image effects; disables itself when effects or the shader are unsupported.
/// </summary>
[RequireComponent(typeof(Camera))]
[AddComponentMenu("")]
public class ImageEffectBase : MonoBehaviour
{	
	public Shader shader;
	private Material m_Material;
	
	virtual protected void Start ()
	{
		// Disable if we don't support image effects
		if (!SystemInfo.supportsImageEffects) {
			enabled = false;
			return;
		}
		
		// Disable the image effect if the shader can't
		// run on the users graphics card
		if (!shader || !shader.isSupported)
			enabled = false;
	}
	
	protected Material material
	{
		get
		{
			if (m_Material == null)
			{
				// Created on first use and hidden from saving, so OnDisable has to destroy it by
				// hand.
				m_Material = new Material(shader);
				m_Material.hideFlags = HideFlags.HideAndDontSave;
			}
			return m_Material;
		}
	}
	
	virtual protected void OnDisable (){
		if(m_Material)
			DestroyImmediate(m_Material);
	}
}
