using UnityEngine;

/// <summary>
/// Holds a lineup id and a slot byte for the object it is attached to.
/// </summary>
public class TopArenaMoveItem : MonoBehaviour {

    [HideInInspector]
    public uint dwFormId;

    public byte pos;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
