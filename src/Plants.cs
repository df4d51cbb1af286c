/*
 * Drives one plant slot on the town farm screen: a locked plot that opens at a town-day threshold
 * or by spending mana, then a growth bar that fills over days and offers a randomized harvest.
 * Init must run first, because it looks up every child component the other methods use and sets
 * the id and mana cost; SetButton then wires the clicks. CheckOpen and CheckTree redraw the lock,
 * bar and buttons from openState and currentTime, and purchases and harvests reset those values
 * and redraw. Each confirmation popup subscribes a handler to the static Popup.TouchYes event, and
 * that handler unsubscribes itself when it runs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.CompilerServices;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class Plants : MonoBehaviour
{
    [SerializeField]
    private Text txt_btnShowAds;

    [SerializeField]
    private Text txt_ActiveCondition;

    [SerializeField]
    private Text txt_buyWithMana;

    public ObscuredInt id;
    public ObscuredInt openState;
    public ObscuredInt currentTime;
    public ObscuredInt PrevTime;
    public ObscuredInt manaCost;

    ObscuredDouble reward;

    Button btn_showAds;
    Button btn_reward;
    Button btn_buyMana;

    Image image_tree;
    Image image_lock;
    Image bar_red;
    Image image_icon;

    Text txt_bar;

    Vector2 vector;

    void Start()
    {
        LocalizationText();
    }

    public void Init(int id)
    {
        image_tree = transform.Find("image_tree").GetComponent<Image>();

        image_lock = transform.Find("image_lock").GetComponent<Image>();

        bar_red = transform.Find("bar_red").GetComponent<Image>();

        image_icon = image_lock.transform.Find("image_icon").GetComponent<Image>();

        btn_showAds = transform.Find("btn_showAds").GetComponent<Button>();

        btn_reward = transform.Find("btn_reward").GetComponent<Button>();

        btn_buyMana = image_lock.transform.Find("btn_buyMana").GetComponent<Button>();

        txt_bar = transform.Find("txt_bar").GetComponent<Text>();

        // The bar's starting scale is kept here so that CheckTree changes only x and the bar keeps
        // its original height.
        vector = new Vector2(bar_red.transform.localScale.x, bar_red.transform.localScale.y);

        this.id = id;
        // Cost grows with slot index: id 2 gives 200 mana, and id 0 gives 0.
        manaCost = this.id * 100;

        AdsButtonSetActive(false);
        RewardButtonSetActive(false);
    }

    /// <summary>
    /// Shows the purchase confirmation only when the mana balance covers manaCost; BuyMana runs
    /// only if the player then confirms.
    /// </summary>
    private void pj()
    {
        if (DataMgr.Instance.mana >= manaCost)
        {
            if (Localization.CurrentLanguageIndex != 2)
            {
                UIManager.Instance.popup.ShowPurchasePopup(image_icon.sprite,
                ManaLabels.ManaInlineLabels[Localization.CurrentLanguageIndex] + manaCost + Gardening.BuyGardenConfirm[Localization.CurrentLanguageIndex]);
            }
            else
            {
                // Language index 2 puts Gardening.UseWord before the mana label.
                UIManager.Instance.popup.ShowPurchasePopup(image_icon.sprite,
                Gardening.UseWord + ManaLabels.ManaInlineLabels[Localization.CurrentLanguageIndex] + manaCost + Gardening.BuyGardenConfirm[Localization.CurrentLanguageIndex]);
            }

            Popup.TouchYes += new Popup.TouchYesHandler(BuyMana);
        }
        else
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite,
            MainMessages.NotEnoughManaMessages[Localization.CurrentLanguageIndex]);
        }
    }

    private void pi()
    {
        GetReward();
    }

    /// <summary>
    /// Slot 0 is always treated as open. The lock is hidden only when openState is already 1 on
    /// entry, which is why BuyMana sets it before calling here.
    /// </summary>
    public void CheckOpen()
    {
        if (id == 0) { openState = 1; }

        // Reaching a town-day threshold only sets openState. The lock is hidden on a later call, when
        // openState is already 1.
        if (openState == 0)
        {
            switch (id)
            {
                case 1:
                    if (DataMgr.Instance.town.TownTotalDay >= 200) { openState = 1; }
                    break;
                case 2:
                    if (DataMgr.Instance.town.TownTotalDay >= 400) { openState = 1; }
                    break;
                case 3:
                    if (DataMgr.Instance.town.TownTotalDay >= 600) { openState = 1; }
                    break;
            }
        }
        else if (openState == 1)
        {
            image_lock.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Expects currentTime counted in days. Below 7 the bar's x is days times 0.15, so day 4 gives
    /// 0.6 and day 6 gives 0.9, and the ads button appears from day 3. From day 7 the bar is full
    /// and only the reward button shows.
    /// </summary>
    public void CheckTree(Sprite sprite)
    {
        if (openState == 0)
        {
            image_lock.gameObject.SetActive(true);
        }
        else
        {
            image_lock.gameObject.SetActive(false);

            // This branch never hides the reward button, so callers that reset the time must hide
            // it themselves.
            if (currentTime < 7)
            {
                vector.x = currentTime * 0.15f;

                if (currentTime >= 3)
                {
                    AdsButtonSetActive(true);
                }
                else
                {
                    AdsButtonSetActive(false);
                }

            }
            else if (currentTime >= 7)
            {
                vector.x = 1f;
                AdsButtonSetActive(false);
                RewardButtonSetActive(true);
            }

            bar_red.transform.localScale = vector;
            image_tree.sprite = sprite;
            txt_bar.text = currentTime + Gardening.DayProgressLabels[Localization.CurrentLanguageIndex];
        }
    }

    public void AdsButtonSetActive(bool bol)
    {
        btn_showAds.gameObject.SetActive(bol);
    }

    public void RewardButtonSetActive(bool bol)
    {
        btn_reward.gameObject.SetActive(bol);
    }

    /// <summary>
    /// Range(1, 101) gives an int from 1 to 100, so the split is 79% cash (1 to 79), 20% one mana
    /// (80 to 99) and 1% one golden mana (100).
    /// </summary>
    void GetReward()
    {
        int ran = UnityEngine.Random.Range(1, 101);
        if (ran <= 79)
        {
            float ranCash = UnityEngine.Random.Range(50f, 100f);
            // The cash reward is 50 to 100 times the current total cash per second; it is stored
            // in the field so GiveGold pays the amount shown.
            reward = DataMgr.Instance.GetTotalCashPerSeconds() * ranCash;

            // Languages 0 and 1 show the amount before the obtained text; the others show it
            // after.
            if (Localization.CurrentLanguageIndex == 0 || Localization.CurrentLanguageIndex == 1)
            {
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite,
                NumberTextFormatter.SetUnitForCash(reward) + UiTextCatalog.ObtainedPrefixes[Localization.CurrentLanguageIndex]);
            }
            else
            {
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite,
                UiTextCatalog.ObtainedPrefixes[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(reward));
            }

            Popup.TouchYes += new Popup.TouchYesHandler(GiveGold);
        }
        else if (ran <= 99)
        {
            UIManager.Instance.popup.ShowDefaultPopup
                (UIManager.Instance.sceneMain.manaSprite, MainMessages.ManaObtainedOneMessages[Localization.CurrentLanguageIndex]);
            Popup.TouchYes += new Popup.TouchYesHandler(GiveMana);
        }
        else if (ran == 100)
        {
            UIManager.Instance.popup.ShowDefaultPopup
                (UIManager.Instance.sceneMain.goldmanaSprite, MainMessages.GoldenManaObtainedOneMessages[Localization.CurrentLanguageIndex]);
            Popup.TouchYes += new Popup.TouchYesHandler(GiveGoldMana);
        }

        // The growth cycle restarts at once, while the actual payout waits for the popup
        // confirmation.
        currentTime = 0;
        PrevTime = 0;

        // Needed because CheckTree at day 0 does not hide the reward button itself.
        RewardButtonSetActive(false);

        // currentTime is 0 here, so this always draws the first sprite in the array.
        CheckTree(UIManager.Instance.sceneTown.plantsSpriteArr[currentTime]);
    }

    void GiveGold()
    {
        // Removing a new delegate for the same method on the same instance detaches the one added
        // in GetReward, so the grant happens once per confirmation.
        Popup.TouchYes -= new Popup.TouchYesHandler(GiveGold);
        DataMgr.Instance.AddCash(reward);
    }

    void GiveMana()
    {
        Popup.TouchYes -= new Popup.TouchYesHandler(GiveMana);
        DataMgr.Instance.AddMana(1);
    }

    void GiveGoldMana()
    {
        Popup.TouchYes -= new Popup.TouchYesHandler(GiveGoldMana);
        DataMgr.Instance.AddGoldmana(1);
    }

    /// <summary>
    /// Runs only after the purchase popup is confirmed. It charges the mana, opens the slot with a
    /// fresh growth cycle, hides the lock and redraws, then saves the town data.
    /// </summary>
    void BuyMana()
    {
        Popup.TouchYes -= new Popup.TouchYesHandler(BuyMana);
        DataMgr.Instance.SubtractMana(manaCost);

        openState = 1;
        currentTime = 0;
        PrevTime = 0;

        CheckOpen();
        CheckTree(UIManager.Instance.sceneTown.plantsSpriteArr[currentTime]);

        DataMgr.Instance.town.Save();

    }

    /// <summary>
    /// Must run after Init, since it uses the button fields Init looks up.
    /// </summary>
    public void SetButton()
    {
        btn_showAds.onClick.AddListener(delegate ()
        {
            // Stores this plant's id on the farm menu component at index 16 before the ad starts.
            UIManager.Instance.sceneTown.menuArr[16].GetComponent<SceneTown_Farm>().pressButtonNumber = id;
            ShowAds();
        });
        btn_reward.onClick.AddListener(pi);
        btn_buyMana.onClick.AddListener(pj);
    }

    /// <summary>
    /// Nothing is shown while onItem or onSkill is set. Otherwise the Unity Ads video plays if one
    /// is ready, or else adMobState is set to 2 and the AdMob ad is shown.
    /// </summary>
    void ShowAds()
    {
        bool adsIsReady = Advertisement.IsReady();

        if (!UIManager.Instance.sceneMain.onItem && !UIManager.Instance.sceneMain.onSkill && adsIsReady)
        {
            DataMgr.Instance.ads.ShowAd();
        }

        if (!UIManager.Instance.sceneMain.onItem && !UIManager.Instance.sceneMain.onSkill && !adsIsReady)
        {
            DataMgr.adMobState = 2;
            DataMgr.Instance.admob.ShowAd();
        }
    }

    private void LocalizationText()
    {
        txt_btnShowAds.text = Gardening.WatchVideoHarvestLabels[Localization.CurrentLanguageIndex];
        // Slots 0 and 1 share the 200-day and 100-mana texts; any id above 3 keeps whatever labels
        // the scene already has.
        switch (id)
        {
            case 0:
            case 1:
                txt_ActiveCondition.text = Gardening.ActivationCondition200[Localization.CurrentLanguageIndex];
                txt_buyWithMana.text = Gardening.BuyManas100Labels[Localization.CurrentLanguageIndex];
                break;
            case 2:
                txt_ActiveCondition.text = Gardening.ActivationCondition400[Localization.CurrentLanguageIndex];
                txt_buyWithMana.text = Gardening.BuyManas200Labels[Localization.CurrentLanguageIndex];
                break;
            case 3:
                txt_ActiveCondition.text = Gardening.ActivationCondition600[Localization.CurrentLanguageIndex];
                txt_buyWithMana.text = Gardening.BuyManas300Labels[Localization.CurrentLanguageIndex];
                break;
        }
    }

    public void SetText()
    {
    }
}
