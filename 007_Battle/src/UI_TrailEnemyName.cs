/*
 * Holds parallel arrays of enemy position, name and count widgets, with no logic.
 */
using UnityEngine;

public class UI_TrailEnemyName : MonoBehaviour {

	public GameObject[] enemyPos;
	public UILabel[] enemyName;
	public UILabel[] enemyNum;

	void Start () {
	
	}
	
	void Update () {
	
	}
}
