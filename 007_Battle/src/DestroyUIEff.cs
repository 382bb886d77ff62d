/*
 * Destroys this UI effect object once its slowest tween has finished, waiting for the largest
 * delay plus duration among its UITweener components; with no tweeners the object is left alive.
 */
using UnityEngine;

public class DestroyUIEff : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void DestroyEff()
    {
        UITweener[] twneers = this.transform.GetComponents<UITweener>();
        if (twneers.Length > 0)
        {
            // Seeds the maximum with the first tween; e.g. tweens of 0.2+0.5 and 0.4+0.5 give a
            // 0.9 second destroy delay.
            float delayTime = twneers[0].delay + twneers[0].duration;
            for (int i = 0; i < twneers.Length; i++)
            {
                if (delayTime < twneers[i].delay + twneers[i].duration)
                    delayTime = twneers[i].delay + twneers[i].duration;
            }
          
            Destroy(this.gameObject, delayTime);
        }
    }
}
