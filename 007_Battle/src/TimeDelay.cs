using UnityEngine;
using System.Collections;

public class TimeDelay : MonoBehaviour 
{
    public delegate void Callback();

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void Init(float time, Callback callBack)
    {
        StartCoroutine(TimeDelyFunc(time, callBack));
    }

    IEnumerator TimeDelyFunc(float time, Callback callBack)
    {

        // WaitForSeconds uses scaled time, and the callback never fires if this object is disabled
        // or destroyed first.
        yield return new WaitForSeconds(time);

        if (callBack != null)
            callBack();
    }
}
