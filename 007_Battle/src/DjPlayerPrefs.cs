/*
 * Persists audio settings in PlayerPrefs: three on/off flags stored as 1 or 0, and three volumes
 * stored as floats. A key that was never written reads as on for the flags and as 0.5 for the
 * volumes.
 */
using UnityEngine;

public static class DjPlayerPrefs {
	
	public static bool isPlayMusic {
		set {
			PlayerPrefs.SetInt("PlayMusic", value == true ? 1 : 0);
		}
		get {
			if(PlayerPrefs.HasKey("PlayMusic")) {
				// Only a stored 1 reads as true; any other stored integer reads as false.
				return PlayerPrefs.GetInt("PlayMusic") == 1 ? true : false;
			}
			else {
				return true;
			}
		}
	}
	
	public static bool isPlayEffectAudio {
		set {
			PlayerPrefs.SetInt("PlayEffectAudio", value == true ? 1 : 0);
		}
		get {
			if(PlayerPrefs.HasKey("PlayEffectAudio")) {
				return PlayerPrefs.GetInt("PlayEffectAudio") == 1 ? true : false;
			}
			else {
				return true;
			}
		}
	}
	
	public static bool isPlayUIAudio {
		set {
			PlayerPrefs.SetInt("PlayUIAudio", value == true ? 1 : 0);
		}
		get {
			if(PlayerPrefs.HasKey("PlayUIAudio")) {
				return PlayerPrefs.GetInt("PlayUIAudio") == 1 ? true : false;
			}
			else {
				return true;
			}
		}
	}
	
	public static float fMusicVolume {
		set {
			// The value is stored as given, with no clamping; the same holds for the other two
			// volumes.
			PlayerPrefs.SetFloat("MusicVolume", value);
		}
		get {
			if(PlayerPrefs.HasKey("MusicVolume")) {
				return PlayerPrefs.GetFloat("MusicVolume");
			}
			else {
				return 0.5f;
			}
		}
		
	}
	
	public static float fUIAudioVolume {
		set {
			PlayerPrefs.SetFloat("UIAudioVolume", value);
		}
		get {
			if(PlayerPrefs.HasKey("UIAudioVolume")) {
				return PlayerPrefs.GetFloat("UIAudioVolume");
			}
			else {
				return 0.5f;
			}
		}
		
	}
	
	public static float fEffectAudioVolume {
		set {
			PlayerPrefs.SetFloat("EffectAudioVolume", value);
		}
		get {
			if(PlayerPrefs.HasKey("EffectAudioVolume")) {
				return PlayerPrefs.GetFloat("EffectAudioVolume");
			}
			else {
				return 0.5f;
			}
		}
		
	}
}
