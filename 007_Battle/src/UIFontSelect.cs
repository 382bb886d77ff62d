/*
 * Holds a font name for the inspector; Start does nothing.
 */
using UnityEngine;

public class UIFontSelect : MonoBehaviour {

    public string FontString = "CAI978Font";
   
	
	void Start () 
    {
	}
}
