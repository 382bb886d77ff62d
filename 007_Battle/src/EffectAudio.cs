using UnityEngine;

public class EffectAudio : MonoBehaviour {
    public int key = -1;
	// Use this for initialization
	void Start () {
        // -1 marks an unset key, and Start returns early for it.
        if (key == -1)
        {
            return;
        }
	}
}
