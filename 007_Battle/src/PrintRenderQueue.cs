using UnityEngine;


public class PrintRenderQueue : MonoBehaviour
{
	public PrintRenderQueue()
	{
		
	}

	// Use this for initialization
	void Start ()
	{
		// Logs the render queue once at start. This needs a renderer on the same object.
		Debug.LogWarning(string.Format("{0} renderQueue = {1}", gameObject.name, renderer.material.renderQueue));
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
