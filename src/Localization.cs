/*
 * Keeps a language index that is shared process-wide and outlives scene loads. Init loads the
 * saved index and flag, then SetLanguage replaces the index with one taken from the system
 * language only while the flag is true. SetDL stores an explicit choice, clears the flag and saves
 * both.
 */
using UnityEngine;

public class Localization : MonoBehaviour
{
	public bool DeviceLanguageisDefault;

	private static Localization instance;
	private static int DeviceLanguage;

	public static Localization Instance {
		get {
			// Finds the scene's component lazily on first use and stays null if there is none.
			if (instance == null)
				instance = FindObjectOfType(typeof(Localization)) as Localization;
			return instance;
		}
	}

	public static int CurrentLanguageIndex {
		get {
			return DeviceLanguage;
		}
	}

	private void Awake(){
		DontDestroyOnLoad(gameObject);
	}

	public void ResetDL(){
		// Only sets the flag, which is not saved here, so the index changes at the next
		// SetLanguage call.
		DeviceLanguageisDefault = true;
	}

	public void Init(){
		Load();
		SetLanguage();
	}

	public void SetLanguage(){
		if (!DeviceLanguageisDefault)
			return;
		// Korean maps to 0, Japanese to 1, Chinese to 2, and English or any other language to 3.
		switch(Application.systemLanguage.ToString()){
		case "Korean":
			DeviceLanguage = 0;
			break;
		case "Japanese":
			DeviceLanguage = 1;
			break;
		case "Chinese":
			DeviceLanguage = 2;
			break;
		case "English":
			DeviceLanguage = 3;
			break;
		default:
			DeviceLanguage = 3;
			break;
		}
	}
		
	public void SetDL(int lang_typep){
		DeviceLanguage = lang_typep;
		// Clearing the flag stops later SetLanguage calls from overwriting this choice.
		DeviceLanguageisDefault = false;
		Save();
	}

	public void Save(){
		SaveInt("DeviceLanguage", DeviceLanguage);
		SaveBool("DeviceLanguageisDefault", DeviceLanguageisDefault);
	}

	public void Load(){
		DeviceLanguage = LoadInt("DeviceLanguage");
		// Defaults to true when nothing is saved, so a first run follows the device language.
		DeviceLanguageisDefault = LoadBool("DeviceLanguageisDefault", true);
	}

	#region Load & Save. resources int and bool
	private void SaveInt(string key, int value){
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(key, value);
	}

	private void SaveBool(string key, bool value){
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetBool(key, value);
	}

	private int LoadInt(string key, int defaultValue = 0){
		return CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(key, defaultValue);
	}

	private bool LoadBool(string key, bool defaultValue = false){

		return CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetBool(key, defaultValue);
	}
	#endregion
}
