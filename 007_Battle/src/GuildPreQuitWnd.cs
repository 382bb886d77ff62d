using UnityEngine;

/// <summary>
/// Holds the buttons of the leave-guild confirmation. The lobby component attaches their handlers.
/// </summary>
public class GuildPreQuitWnd : MonoBehaviour {

	public GameObject confirmBtn;
	public GameObject cancelBtn;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
