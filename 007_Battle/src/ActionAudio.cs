/*
 * Holds integer action keys set on each object; SetAudio scans that list for an entry equal to the
 * given key.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActionAudio : MonoBehaviour {

    public List<int> m_LstActionName = new List<int> ();
	private string sAudioPath = "Audio/Sound/";
    public void SetAudio(int key)
	{
		for (int i=0; i<m_LstActionName.Count; i++) {
			if(m_LstActionName[i]==key)
			{
			}
		}        
	}


}
