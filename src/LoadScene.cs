/*
 * Fills the loading screen's labels in the current language, then either shows a language picker
 * or starts loading the scene at build index 1. Localization is initialized before the first text
 * refresh. When the device language is reported as default, the picker stays visible, and each of
 * its four language methods sets a language, refreshes the labels, hides the picker and starts the
 * same scene load.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadScene : MonoBehaviour
{
	[SerializeField]
	private Text txt_UL01;
	[SerializeField]
	private Text txt_UL02;

	[SerializeField]
	private GameObject LanguageOption;
	[SerializeField]
	private Text txt_Languagetitle;
	[SerializeField]
	private Text txt_Languageinfo;
	private AsyncOperation loadOperation;

    /// <summary>
    /// Passes 3, which is the English slot in the LocalizedStrings arrays. The labels are refreshed
    /// before the picker hides.
    /// </summary>
    public void English() {
		//En
		Localization.Instance.SetDL(3);
		LocalizationText ();
		LanguageOption.SetActive (false);
		StartCoroutine (CallLoad (1));
	}
	public void Japanese() {
		//Ja
		Localization.Instance.SetDL (1);
		LocalizationText ();
		LanguageOption.SetActive (false);
		StartCoroutine (CallLoad (1));
	}
	/// <summary>
	/// Loads the scene with build index index asynchronously and resumes when the load completes.
	/// The operation is kept in loadOperation.
	/// </summary>
	private IEnumerator CallLoad(int index)
	{
		this.loadOperation = SceneManager.LoadSceneAsync(index);
		yield return this.loadOperation;
		yield break;
	}

    public void Start()
    {
        Localization.Instance.Init();
        LocalizationText();
        // Only this branch waits for the player to pick a language. The other branch loads the
        // scene at once.
        if (Localization.Instance.DeviceLanguageisDefault)
        {
            LanguageOption.SetActive(true);
            txt_Languagetitle.text = LanguageSettingTexts.LanguageSettingTitles[Localization.CurrentLanguageIndex];
            Debug.Log(Localization.CurrentLanguageIndex + " CountryCode");
        }
        else
        {
            LanguageOption.SetActive(false);
            StartCoroutine(CallLoad(1));
        }
	}
	/// <summary>
	/// Reads three arrays with the same index, so every array needs an entry for each index that
	/// CurrentLanguageIndex can take.
	/// </summary>
	private void LocalizationText()
	{
		this.txt_UL01.text = LocalizedStrings.LoadingTexts[Localization.CurrentLanguageIndex];
		this.txt_UL02.text = LocalizedStrings.DeleteWarnings[Localization.CurrentLanguageIndex];
		this.txt_Languageinfo.text = LanguageSettingTexts.LanguagePromptTexts[Localization.CurrentLanguageIndex];
	}
	public void Korean() {
		//Ko
		Localization.Instance.SetDL (0);
		LocalizationText ();
		LanguageOption.SetActive (false);
		StartCoroutine (CallLoad (1));
	}
	/// <summary>
	/// Passes 2, the Chinese slot.
	/// </summary>
	public void Chinesse() {
		//Ch
		Localization.Instance.SetDL (2);
		LocalizationText ();
		LanguageOption.SetActive (false);
		StartCoroutine (CallLoad (1));
	}
}
