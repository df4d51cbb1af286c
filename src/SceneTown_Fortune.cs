/*
 * Runs a fortune-teller screen in town where the player spends in-game cash on either a random
 * fortune or a random lunch menu, each drawn from a localized JSON list and shown with a title,
 * text and background. Init parses both lists for the current language and looks up child widgets
 * by name, and SetButton then wires the two buttons to the click handlers. The servant field ties
 * the steps together: OnEnable resets it to 0 and hides everything, SetCartoon at 0 shows an intro
 * dialog and reveals the buttons, and a paid result sets it to 1 so the next SetCartoon shows a
 * reaction instead.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SceneTown_Fortune : BaseUI
{
    [Serializable]
    public class Element
    {
        public string dialog;
    }

    /// <summary>
    /// Wrapper object for JsonUtility, which cannot read a bare top-level array, so each JSON file
    /// holds an elementList array of entries.
    /// </summary>
    [Serializable]
    public class ElementData
    {
        public List<Element> elementList;
    }

    /// <summary>
    /// Indexed by Localization.CurrentLanguageIndex, so each array needs one asset per language in
    /// that order.
    /// </summary>
    public TextAsset[] eventFortune;
    public TextAsset[] eventMenu;

    ElementData whisper;
    ElementData menu;

    /// <summary>
    /// 0 means nothing has been bought since the screen was enabled, and 1 means a result is
    /// showing; SetCartoon reads it to pick the dialog.
    /// </summary>
    int servant;
    int num;

    Button button_purchase;
    Button button_choiceMenu;

    Text txt_dialog;
    Text txt_title;
    Image image_bg;

    Page cartoon;

    [SerializeField]
    Text txt_purchase_fortune;
    [SerializeField]
    Text txt_purchase_price;

    [SerializeField]
    Text txt_choice_fortune;
    [SerializeField]
    Text txt_choice_price;

    /// <summary>
    /// Runs each time the screen is shown, so reopening it returns to the intro state; the helpers
    /// skip the widgets if Init has not assigned them yet.
    /// </summary>
    void OnEnable()
    {
        servant = 0;

        SetActiveButton(false);
        SetActiveResult(false);
    }

    public override void Init()
    {
        // The language is read once here, so these lists stay in the language that was active at
        // Init.
        whisper = JsonUtility.FromJson<ElementData>(eventFortune[Localization.CurrentLanguageIndex].text);
        menu = JsonUtility.FromJson<ElementData>(eventMenu[Localization.CurrentLanguageIndex].text);

        // transform.Find matches direct children by name only.
        button_purchase = transform.Find("btn_purchase").GetComponent<Button>();
        button_choiceMenu = transform.Find("btn_choiceMenu").GetComponent<Button>();

        txt_dialog = transform.Find("txt_dialog").GetComponent<Text>();
        txt_title = transform.Find("txt_title").GetComponent<Text>();
        image_bg = transform.Find("image_bg").GetComponent<Image>();

        SetActiveButton(false);
        SetActiveResult(false);
    }
    public override void SetText()
    {
    }



    public override void SetButton()
    {
        // Uses the buttons found in Init, so Init must run first.
        button_purchase.onClick.AddListener(OnPurchaseClicked);
        button_choiceMenu.onClick.AddListener(OnChoiceMenuClicked);
    }

    void Start()
    {
        LocalizationText();
    }

    private void LocalizationText()
    {
        txt_purchase_fortune.text = FortuneTellingTexts.TodayFortuneButton[Localization.CurrentLanguageIndex];
        txt_purchase_price.text = FortuneTellingTexts.FortuneCostHighLabel[Localization.CurrentLanguageIndex];

        txt_choice_fortune.text = FortuneTellingTexts.LuckyLunchMenuButton[Localization.CurrentLanguageIndex];
        txt_choice_price.text = FortuneTellingTexts.FortuneCostLowLabel[Localization.CurrentLanguageIndex];
    }

    public void PurchaseFortune()
    {
        // Cash must be greater than the 50000 price, so a balance of exactly 50000 is refused;
        // unlike ChoiceMenu, nothing is shown in that case.
        if (DataMgr.Instance.cash > 50000f)
        {
            DataMgr.Instance.SubtractCash(50000f);

            // The int overload of Random.Range excludes the maximum, so a list of 5 entries gives
            // an index from 0 to 4.
            num = UnityEngine.Random.Range(0, whisper.elementList.Count);

            txt_title.text = FortuneTellingTexts.TodayFortuneTitle[Localization.CurrentLanguageIndex];
            txt_dialog.text = whisper.elementList[num].dialog;
            servant = 1;


            SetActiveResult(true);

            SetActiveButton(false);
            SetCartoon();
        }
    }

    public void ChoiceMenu()
    {
        // The lunch menu costs 100 and follows the same flow as the fortune.
        if (DataMgr.Instance.cash > 100f)
        {
            DataMgr.Instance.SubtractCash(100f);


            num = UnityEngine.Random.Range(0, menu.elementList.Count);

            txt_title.text = FortuneTellingTexts.LuckyLunchMenuTitle[Localization.CurrentLanguageIndex];
            txt_dialog.text = menu.elementList[num].dialog;

            servant = 1;

            SetActiveResult(true);

            SetActiveButton(false);
            SetCartoon();
        }
        else
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[4], MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);

        }
    }

    private void OnChoiceMenuClicked()
    {
        ChoiceMenu();
        SetCartoon();
    }

    private void OnPurchaseClicked()
    {
        PurchaseFortune();
        SetCartoon();
    }


    /// <summary>
    /// Title, text and background are toggled together, with only txt_dialog checked for null.
    /// </summary>
    void SetActiveResult(bool active)
    {
        if (txt_dialog != null)
        {
            txt_dialog.gameObject.SetActive(active);
            txt_title.gameObject.SetActive(active);
            image_bg.gameObject.SetActive(active);
        }

    }

    void SetActiveButton(bool active)
    {
        if (button_purchase != null || button_choiceMenu != null)
        {
            button_purchase.gameObject.SetActive(active);
            button_choiceMenu.gameObject.SetActive(active);
        }

    }

    /// <summary>
    /// Rewrites the dialog of one fixed cartoon page and passes it to the town cartoon; servant
    /// values other than 0 and 1 change nothing.
    /// </summary>
    public void SetCartoon()
    {
        cartoon = CartoonMgr.Instance.cartoonDataFileArr[16].cartoonList[4].pageList[0];
        switch (servant)
        {
            case 0:
                cartoon.dialog = FortuneTellingTexts.BoredFortuneIntroText[Localization.CurrentLanguageIndex];

                SetActiveButton(true);
                CartoonMgr.Instance.townCartoon.SetCartoonToTown(cartoon);


                break;
            case 1:
                cartoon.dialog = FortuneTellingTexts.FortuneReactionText[Localization.CurrentLanguageIndex];
                CartoonMgr.Instance.townCartoon.SetCartoonToTown(cartoon);


                break;
        }
    }

    /// <summary>
    /// Entry point from outside: with servant at 0 it shows the intro and makes the buttons
    /// available.
    /// </summary>
    public void ShowMenu()
    {
        SetCartoon();
    }

}
