using UnityEngine;
/// <summary>
/// On start, loads the battle boot scene by name.
/// </summary>
public class TestBattle : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Application.LoadLevel ("BattleSceneBooter");
	}
}
