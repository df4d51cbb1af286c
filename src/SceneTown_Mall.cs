using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The mall screen switches between a main panel with a clothing button and the cloth list kept in
/// DataMgr's town mini-game. Until Init assigns btn_Cloth, OnEnable does nothing.
/// </summary>
public class SceneTown_Mall : BaseUI
{
    [SerializeField] Text txt_dialog;
    [SerializeField] Text txt_characterName;
    [SerializeField] Text txt_btncloth;
    [SerializeField] Text txt_info;

    Button btn_Cloth;
    Transform clothMain;

    public Sprite[] spriteIconArr;
    public Sprite[] beggarSpriteArr;

    public override void Init()
    {
        // Both children are found by name, so renaming "btn_cloth" or "clothMain" in the hierarchy
        // makes GetComponent throw on a null Transform.
        btn_Cloth = transform.Find("btn_cloth").GetComponent<Button>();
        clothMain = transform.Find("clothMain").GetComponent<Transform>();
        OpenCheck();
        clothMain.gameObject.SetActive(true);
        btn_Cloth.gameObject.SetActive(true);
        // Starts with the cloth list hidden; the button listener below is the only shown code that
        // reveals it.
        DataMgr.Instance.town.MiniGame.ClothParent.gameObject.SetActive(false);
    }

    public override void SetText()
    {
        for (int i = 0; i < DataMgr.Instance.town.MiniGame.ClothCount; i++)
        {
            DataMgr.Instance.town.MiniGame.Cloths[i].SetText();
        }
    }

    public override void SetButton()
    {
        // The click swaps views: the cloth list shows and the main panel and button hide, and
        // OnEnable swaps them back.
        btn_Cloth.onClick.AddListener(() =>
        {
            DataMgr.Instance.town.MiniGame.ClothParent.gameObject.SetActive(true);
            clothMain.gameObject.SetActive(false);
            btn_Cloth.gameObject.SetActive(false);
        });

        for (int i = 0; i < DataMgr.Instance.town.MiniGame.ClothCount; i++)
        {
            DataMgr.Instance.town.MiniGame.Cloths[i].SetButton();
        }

    }

    void Start()
    {
        LocalizationText();
    }

    public void ShowMenu()
    {
    }

    /// <summary>
    /// Only entries from index 6 on are gated by level. One not already in state 1 becomes 0 once
    /// the character level reaches unlockLevel, and 2 otherwise; for example, level 5 against
    /// unlockLevel 8 gives 2. Entries 0 to 5 keep their stored state, and every entry is then
    /// passed to StateCheck.
    /// </summary>
    void OpenCheck()
    {   
        for (int i = 0; i < DataMgr.Instance.town.MiniGame.ClothCount; i++)
        {
            if (i >= 6)
            {
                if (DataMgr.Instance.main.Progress.Character.level >= DataMgr.Instance.town.MiniGame.Cloths[i].unlockLevel && DataMgr.Instance.town.MiniGame.Cloths[i].state != 1)
                {
                    DataMgr.Instance.town.MiniGame.Cloths[i].state = 0;
                }
                else if (DataMgr.Instance.main.Progress.Character.level < DataMgr.Instance.town.MiniGame.Cloths[i].unlockLevel && DataMgr.Instance.town.MiniGame.Cloths[i].state != 1)
                {
                    DataMgr.Instance.town.MiniGame.Cloths[i].state = 2;
                }
            }
            DataMgr.Instance.town.MiniGame.Cloths[i].StateCheck(DataMgr.Instance.town.MiniGame.Cloths[i].state);
        }
    }

    void OnEnable()
    {
        if (btn_Cloth != null)
        {
            for (int i = 0; i < DataMgr.Instance.town.MiniGame.ClothCount; i++)
            {
                // Icons are offset by one, so spriteIconArr needs at least ClothCount + 1 sprites,
                // and element 0 is not used here.
                DataMgr.Instance.town.MiniGame.Cloths[i].image_icon.sprite = spriteIconArr[i + 1];
                clothMain.gameObject.SetActive(true);
                btn_Cloth.gameObject.SetActive(true);
                DataMgr.Instance.town.MiniGame.ClothParent.gameObject.SetActive(false);
                OpenCheck();
            }
        }
    }

    private void LocalizationText()
    {
        // Every text table is indexed by the current language index, so each table needs an entry
        // for that index. These texts are set only from Start.
        txt_dialog.text = ClothingStoreTexts.ShoppingTodayPrompt[Localization.CurrentLanguageIndex];
        txt_characterName.text = ClothingStoreTexts.BossBeggarLabel[Localization.CurrentLanguageIndex];
        txt_btncloth.text = ClothingStoreTexts.ClothingStoreTitle[Localization.CurrentLanguageIndex];
        txt_info.text = ClothingStoreTexts.ClothingPurchaseGuideText[Localization.CurrentLanguageIndex];
    }
}
