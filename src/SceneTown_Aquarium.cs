/*
 * Shows the town aquarium screen, with the player's fish counts and localized dialog labels. Each
 * time the object is enabled, OnEnable reloads fish data and writes ten counts as "X n" into a
 * fixed-order label array. Start fills five texts once from per-language string arrays, picked by
 * the current language index. OpenAquariumWin shows the inner window, and OnDisable hides it
 * again.
 */
using UnityEngine;

public class SceneTown_Aquarium : BaseUI
{
    [SerializeField]
    private GameObject Window_InAquarium;

    [SerializeField]
    private UnityEngine.UI.Text[] CurrentHaveFishesText;

    [SerializeField]
    private UnityEngine.UI.Text txt_dialog;

    [SerializeField]
    private UnityEngine.UI.Text txt_characterName;
    
    [SerializeField]
    private UnityEngine.UI.Text txt_btnShowAquarium;

    [SerializeField]
    private UnityEngine.UI.Text txt_havefish;

    [SerializeField]
    private UnityEngine.UI.Text txt_info;

    public override void SetButton()
    {

    }

    public void CloseAquarium()
    {

    }

    public void OpenAquariumWin()
    {
        Window_InAquarium.SetActive(true);
    }

    public override void SetText()
    {

    }

    void OnDisable()
    {
        Window_InAquarium.SetActive(false);
    }

    void Start()
    {
        // Runs only on first activation, so later re-enables do not refresh these labels.
        LocalizationText();
    }

    void OnEnable()
    {
        // Load comes before the reads so each enable shows current counts; for example, a
        // RedFishCount of 3 shows "X 3" in slot 0.
        DataMgr.Instance.m_DataFish.Load();
        CurrentHaveFishesText[0].text = "X " + DataMgr.Instance.m_DataFish.RedFishCount.ToString();
        CurrentHaveFishesText[1].text = "X " + DataMgr.Instance.m_DataFish.YellowFishCount.ToString();
        CurrentHaveFishesText[2].text = "X " + DataMgr.Instance.m_DataFish.CommonMolaCount.ToString();
        CurrentHaveFishesText[3].text = "X " + DataMgr.Instance.m_DataFish.CrabCount.ToString();
        CurrentHaveFishesText[4].text = "X " + DataMgr.Instance.m_DataFish.JellyFishCount.ToString();
        CurrentHaveFishesText[5].text = "X " + DataMgr.Instance.m_DataFish.HippocampusCount.ToString();
        CurrentHaveFishesText[6].text = "X " + DataMgr.Instance.m_DataFish.OctopusCount.ToString();
        CurrentHaveFishesText[7].text = "X " + DataMgr.Instance.m_DataFish.BluemarlinCount.ToString();
        CurrentHaveFishesText[8].text = "X " + DataMgr.Instance.m_DataFish.SharkCount.ToString();
        CurrentHaveFishesText[9].text = "X " + DataMgr.Instance.m_DataFish.WhaleCount.ToString();
    }

    public void ShowMenu()
    {

    }

    public override void Init()
    {

    }

    void LocalizationText()
    {
        // All five arrays share one language index, so each needs an entry at that index.
        txt_dialog.text = Aquarium2.AquariumPrompts[Localization.CurrentLanguageIndex];
        txt_characterName.text = Aquarium2.BossBeggarNames[Localization.CurrentLanguageIndex];
        txt_btnShowAquarium.text = Aquarium2.ViewAquariumLabels[Localization.CurrentLanguageIndex];
        txt_havefish.text = Aquarium2.OwnedFishLabels[Localization.CurrentLanguageIndex];
        txt_info.text = Aquarium2.FishCountNotes[Localization.CurrentLanguageIndex];
    }
}
