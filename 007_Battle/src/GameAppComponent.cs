/*
 * Starts the analytics and tracking sessions on iOS and Android only, tagged by platform. On
 * destroy it ends the analytics session and clears Unity's asset cache.
 */
using UnityEngine;

public class GameAppComponent : MonoBehaviour {
	
	private string GAT_GAME_ID = "YOUR_TALKINGDATA_APP_ID";
	private string CHANNEL_ID = "Test";
	
	void Start() {
		if(Application.platform == RuntimePlatform.IPhonePlayer) {
			TalkingDataGA.OnStart(GAT_GAME_ID,"ios");
			Partytrack.start(0, "YOUR_PARTYTRACK_IOS_APP_KEY");
		} else if(Application.platform == RuntimePlatform.Android) {
			TalkingDataGA.OnStart(GAT_GAME_ID,"and");
			Partytrack.start(0, "YOUR_PARTYTRACK_ANDROID_APP_KEY");
		}

	}
	
	void Update() {
		
	}
	
	void OnDestroy() {
		TalkingDataGA.OnEnd();
        Caching.CleanCache();
	}
}
