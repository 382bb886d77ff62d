/*
 * Holds the parts of an NPC speech bubble; hide shrinks the sprite and label to zero scale, turns
 * off the typewriter effect and deactivates the object.
 */
using UnityEngine;
using System.Collections;

public class MainSceneNPCSpeaking : MonoBehaviour {
	public UILabel talkLabel;
	public UISprite talkSprite;
	public TypewriterEffect typewriterEffectScript;

	public float hideTime;

	public void ShowSpeaking() {
	}

	void hide() {
		Hashtable ui = new Hashtable();
		talkSprite.gameObject.transform.localScale = Vector3.zero;
		talkLabel.gameObject.transform.localScale = Vector3.zero;
		typewriterEffectScript.enabled = false;

		this.gameObject.SetActive (false);
	}
}
