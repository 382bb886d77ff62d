/*
 * Caches loaded asset bundles by name in a static dictionary and hands back their main assets
 * later; bundles whose names contain "P-M-" get their materials' shaders looked up again by name
 * when cached.
 */
using UnityEngine;
using System.Collections.Generic;
public class streamVerSionData
{
	public static Dictionary<string,AssetBundle> MyVersionStreamPool = new Dictionary<string, AssetBundle>();

	public static void GetBundleDataPool(string thisname,AssetBundle go)
	{
		// A name already present is ignored, so the first bundle cached under it is kept.
		if(!MyVersionStreamPool.ContainsKey(thisname))
		{
			MyVersionStreamPool.Add(thisname,go);
			if(thisname.Contains("P-M-"))
			{
				GameObject locPO = go.mainAsset as GameObject;
				SkinnedMeshRenderer[] SSkin = locPO.GetComponentsInChildren<SkinnedMeshRenderer>(true);
				foreach (SkinnedMeshRenderer LOW in SSkin)
				{
					foreach (Material weaponmaterialname in LOW.materials) {
						// Replaces each shader with the one Shader.Find returns for the same name.
						weaponmaterialname.shader = Shader.Find(weaponmaterialname.shader.name);
					}	
				}
				MeshRenderer[] MMSkin = locPO.GetComponentsInChildren<MeshRenderer>(true);
				foreach (MeshRenderer LOW in MMSkin)
				{
					foreach (Material weaponmaterialname in LOW.materials) {
						weaponmaterialname.shader = Shader.Find(weaponmaterialname.shader.name);
					}	
				}
			}

		}
	}

	public static Object OutStreamObj(string BundleName)
	{
		AssetBundle loadgameobj = null;
		MyVersionStreamPool.TryGetValue(BundleName,out loadgameobj);
		return loadgameobj.mainAsset;

	}
}
