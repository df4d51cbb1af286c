/*
 * Init looks up the card screen's buttons by fixed child paths under its "topBar" and "scroll"
 * transforms. It sizes each array from counts held by CartoonMgr, DataMgr and UIManager, and
 * activates each button it finds. It then reorders countryCardArr by
 * Localization.CurrentLanguageIndex and ends with CheckAllCardLock and SetText, once every array
 * is filled.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Card : MonoBehaviour
{

    /// <summary>
    /// Fills the caller's array in place: slot i gets the Button on the i-th child of scroll/str.
    /// The array's length must not exceed that container's child count, or GetChild throws.
    /// </summary>
    void InitButton(Button[] btnArr, string str)
    {
        for (int i = 0; i < btnArr.Length; i++)
        {
            btnArr[i] = transform.Find("scroll").Find(str).GetChild(i).GetComponent<Button>();

            btnArr[i].gameObject.SetActive(true);

        }
  
    }

    public void Init()
    {

        // The panel's own GameObject is hidden first, while the child buttons below are switched
        // on one by one.
        gameObject.SetActive(false);

        backButton = transform.Find("topBar").Find("btn_goMain").GetComponent<Button>();
        introButton = transform.Find("scroll").Find("btn_intro").GetChild(0).GetComponent<Button>();
        foodButton = transform.Find("scroll").Find("btn_food").GetChild(0).GetComponent<Button>();
        albaButtons = new Button[CartoonMgr.Instance.cartoonDataFileArr[0].cartoonList.Count];

        // Holds one row per rowCount plus one extra last row, which is sized from
        // Skills.CompanyCount instead.
        wealthButtons = new Button[DataMgr.Instance.main.Shop.rowCount + 1][];

        countryButtons = new Button[DataMgr.Instance.main.Donations.CountryCount];
        donateButtons = new Button[CartoonMgr.Instance.cartoonDataFileArr[15].cartoonList.Count];

        // menuLength must be at least 8, since a negative array size throws.
        townButtons = new Button[UIManager.Instance.sceneTown.menuLength - 8][];

        InitButton(albaButtons, "btn_albaArr");
        InitButton(donateButtons, "btn_donateArr");
        InitButton(countryButtons, "btn_countryArr");



        for (int i = 0; i < wealthButtons.Length; i++)
        {
            if (i < DataMgr.Instance.main.Shop.rowCount)
            {
                wealthButtons[i] = new Button[DataMgr.Instance.main.Shop.columnCount];

                for (int j = 0; j < wealthButtons[i].Length; j++)
                {
                    // Rows sit at odd child indices, so row i is child i*2+1; for example, row 2
                    // reads child 5.
                    wealthButtons[i][j] = transform.Find("scroll").Find("btn_wealthArr").GetChild(i * 2 + 1).GetChild(j).GetComponent<Button>();

                    wealthButtons[i][j].gameObject.SetActive(true);
                }

            }
            else {
                // Only the extra last row, where i equals rowCount, is sized by CompanyCount, so
                // its width can differ from the shop rows.
                wealthButtons[i] = new Button[DataMgr.Instance.main.Skills.CompanyCount];

                for (int j = 0; j < wealthButtons[i].Length; j++)
                {
                    wealthButtons[i][j] = transform.Find("scroll").Find("btn_wealthArr").GetChild(i * 2 + 1).GetChild(j).GetComponent<Button>();

                    wealthButtons[i][j].gameObject.SetActive(true);
                }
            }


        }


        for (int i = 0; i < townButtons.Length; i++)
        {
            // Town row i is sized from cartoon file 2+i, so row 0 uses file 2.
            townButtons[i] = new Button[CartoonMgr.Instance.cartoonDataFileArr[2 + i].cartoonList.Count];

            for (int j = 0; j < townButtons[i].Length; j++)
            {
                townButtons[i][j] = transform.Find("scroll").Find("townCard").GetChild(i * 2 + 1).GetChild(j).GetComponent<Button>();

                townButtons[i][j].gameObject.SetActive(true);
            }
        }

        Sprite temp;

        // Index 0 keeps the order as it is. Indices 1 and 2 swap slot 96 or 97 with slot 99. Index
        // 3 and any other index swap slot 98 with slot 99.
        switch (Localization.CurrentLanguageIndex)
        {
            case 0:
                break;
            case 1:
                temp = countryCardArr[96];
                countryCardArr[96] = countryCardArr[99];
                countryCardArr[99] = temp;
                break;

            case 2:
                temp = countryCardArr[97];
                countryCardArr[97] = countryCardArr[99];
                countryCardArr[99] = temp;
                break;

            case 3:
                temp = countryCardArr[98];
                countryCardArr[98] = countryCardArr[99];
                countryCardArr[99] = temp;
                break;

            default:
                temp = countryCardArr[98];
                countryCardArr[98] = countryCardArr[99];
                countryCardArr[99] = temp;
                break;

        }

        CheckAllCardLock();

        SetText();
    }
}
