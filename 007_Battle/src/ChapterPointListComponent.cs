using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the level point objects of one chapter map.
/// </summary>
public class ChapterPointListComponent : MonoBehaviour
{
    public List<GameObject> points;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
