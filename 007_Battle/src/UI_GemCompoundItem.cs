using UnityEngine;

/// <summary>
/// Gem compound item; holds no state or behaviour.
/// </summary>
public class UI_GemCompoundItem : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
	
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
