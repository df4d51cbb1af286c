/*
 * Runs the upgrade panel for one of two cash rates, picked by the GameObject's name. Init replays
 * the levels already bought into the shared DataMgr rates. SetButton wires the mana and gold-mana
 * buttons, and each purchase calls LevelUp, refreshes the text, spends the currency and shows a
 * popup. Init must run before SetButton or SetText, since it sets type and looks up btn_mana and
 * txt_info.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanPowerSkill : MonoBehaviour
{
    /// <summary>
    /// Set only in Init, from the GameObject's name; LevelUp and SetText switch on it.
    /// </summary>
    private CashRate type;

    public Button btn_mana;
    /// <summary>
    /// Unlike btn_mana, this is not looked up in Init, so it must be assigned on the component.
    /// </summary>
    public Button btn_goldMana;
    private Text txt_info;
    [SerializeField]
    private Text txt_ManaUpgrade;
    [SerializeField]
    private Text txt_GoldManaUpgrade;

	// Use this for initialization
	void Start ()
    {
        LocalizationText();
    }

    public void Init()
    {
        btn_mana = transform.Find("btn_mana").GetComponent<Button>();
        txt_info = transform.Find("txt_info").GetComponent<Text>();

        // Any other name leaves type unchanged and adds no buff.
        switch (gameObject.name)
        {
            case "cashPerTab":
                type = CashRate.cashPerTab;
                // Rebuilds the bonus by adding each level's step in turn: at level 3 this adds 50
                // + 100 + 150 = 300 to CurrentRate.
                for (int i = 0; i < (int)DataMgr.Instance.main.Dolls.CashPerTabLevel; i++)
                    CalculateTabBuff(i + 1);
                break;
            case "cashPerSeconds":
                type = CashRate.cashPerSecond;
                for (int i = 0; i < (int)DataMgr.Instance.main.Dolls.CashPerSecondsLevel; i++)
                    CalculateSecondsBuff(i + 1);
                break;
        }
        // Runs after the rates are rebuilt, as LevelUp also does.
        DataMgr.Instance.SetTotalBuff();
    }

    public void SetButton()
    {
        //마나로 구매
        btn_mana.onClick.AddListener(() =>
        {
            // Costs 5 mana, and with less the click does nothing. The level is raised before the
            // mana is taken.
            if ((int)DataMgr.Instance.mana >= 5)
            {
                LevelUp();

                SetText();
                DataMgr.Instance.SubtractMana(5);

                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, CanUpgradeTexts.ReinforcementSuccessMessages[Localization.CurrentLanguageIndex]);
            }
        });
        //골드 마나로 구매
        btn_goldMana.onClick.AddListener(() =>
        {
            // Costs 1 gold mana and otherwise follows the same steps as the mana button.
            if ((int)DataMgr.Instance.goldmana >= 1)
            {
                LevelUp();
                SetText();

                DataMgr.Instance.SubtractGoldmana(1);

                //팝업 출력
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.goldmanaSprite, CanUpgradeTexts.ReinforcementSuccessMessages[Localization.CurrentLanguageIndex]);
            }
        });
    }

    public void LevelUp()
    {
        switch (type)
        {
            case CashRate.cashPerTab:
                // The level goes up first, so the step added is the one for the new level.
                DataMgr.Instance.main.Dolls.CashPerTabLevel++;
                CalculateTabBuff((int)DataMgr.Instance.main.Dolls.CashPerTabLevel);
                break;
            case CashRate.cashPerSecond:
                DataMgr.Instance.main.Dolls.CashPerSecondsLevel++;
                CalculateSecondsBuff((int)DataMgr.Instance.main.Dolls.CashPerSecondsLevel);
                break;
        }

        DataMgr.Instance.SetTotalBuff();
    }

    #region CalculateBuff
    private void CalculateTabBuff(int num)
    {
        // Each tap level adds 50 times its number, so after n levels the total is 25·n·(n+1).
        DataMgr.Instance.main.Dolls.CurrentRate += num * 50;
    }
    private void CalculateSecondsBuff(int num)
    {
        // Each per-second level adds 10 times its number, so after n levels the total is
        // 5·n·(n+1).
        DataMgr.Instance.main.Dolls.TargetRate += num * 10;
    }
    #endregion
    /// <summary>
    /// 텍스트 세팅
    /// </summary>
    public void SetText()
    {
        switch (type)
        {
            case CashRate.cashPerTab:
                // The percentage shown is (level + 1) * 50, the step the next LevelUp will add; at
                // level 2 it reads 150%.
                txt_info.text = CanUpgradeTexts.CanBlessingTitles[Localization.CurrentLanguageIndex] + DataMgr.Instance.main.Dolls.CashPerTabLevel + CanUpgradeTexts.ClickGoldBuffLevelTexts[Localization.CurrentLanguageIndex] + (((int)DataMgr.Instance.main.Dolls.CashPerTabLevel + 1) * 50d) + "%</color>";
                break;
            case CashRate.cashPerSecond:
                txt_info.text = CanUpgradeTexts.CanAbundanceTitles[Localization.CurrentLanguageIndex] + DataMgr.Instance.main.Dolls.CashPerSecondsLevel + CanUpgradeTexts.SecGoldBuffLevelTexts[Localization.CurrentLanguageIndex] + (((int)DataMgr.Instance.main.Dolls.CashPerSecondsLevel + 1) * 10d) + "%</color>";
                break;
        }
    }

    private void LocalizationText()
    {
        // Called only from Start, so the labels use the language active at that moment.
        txt_ManaUpgrade.text = CanUpgradeTexts.FiveManaReinforceButtons[Localization.CurrentLanguageIndex];
        txt_GoldManaUpgrade.text = CanUpgradeTexts.GoldenManaReinforceButtons[Localization.CurrentLanguageIndex];
    }
}
