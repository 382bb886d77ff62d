/*
 * Picks one of two water objects in Start. gl3Water is chosen when the shader level is 30 or more
 * and the platform is not Android; otherwise gl2Water is chosen. The other object is deactivated,
 * and either field may be left unassigned.
 */
using UnityEngine;

public class GuildbattleWater : MonoBehaviour {

    //gl2 - no effect
    //gl3 - new effect
    public GameObject gl2Water;
    public GameObject gl3Water;

	// Use this for initialization
	void Start () {

        bool useGL3Water = false;

        // SM3
        if (SystemInfo.graphicsShaderLevel >= 30)
        {
            useGL3Water = true;
        }

        // android model
        if (Application.platform == RuntimePlatform.Android)
        {
            // Android overrides the shader test: a device reporting level 50 on Android still gets
            // gl2Water.
            useGL3Water = false;
        }

        Debug.Log("GuildbattleWater" + "  graphicsShaderLevel =  " + SystemInfo.graphicsShaderLevel);
        Debug.Log("GuildbattleWater" + "  useGL3Water =  " + useGL3Water);

        // Each SetActive call is guarded, so a missing object is simply skipped.
        if(useGL3Water)
        {
            if (gl3Water != null)
                gl3Water.SetActive(true);
            if (gl2Water != null)
                gl2Water.SetActive(false);
        }
        else
        {
            if (gl2Water != null)
                gl2Water.SetActive(true);
            if (gl3Water != null)
                gl3Water.SetActive(false);
        }
	}
}
