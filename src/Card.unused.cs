// Left out of the build: SetButton moved here from Card.SetButton.cs, a damaged repeat of the listeners that
// Card.CloseCardMenu.cs and Card.ButtonHandlers.cs hold (AlbaButtonHandler, WealthButtonHandler, CountryButtonHandler, DonateButtonHandler,
// TownButtonHandler): the wealth cards call a ShowCartoon overload that does not exist, the town cards read the
// wrong unlock rows (4 + j), and they call names declared nowhere (OSIAJHIGNCP).
using UnityEngine;
using UnityEngine.UI;

public partial class Card : MonoBehaviour
{
    /// <summary>
    /// Each call adds one listener per button. AddListener adds rather than replaces, so calling
    /// SetButton twice makes every click run its handler twice.
    /// </summary>
    public void SetButton()
    {
        introButton.onClick.AddListener(ShowIntroCartoon);
        foodButton.onClick.AddListener(PlayIntroCartoon);//음식
        // Each loop copies its counter into a local declared inside the loop body (d, iz, ia, ic,
        // id, ie, @if), so each listener keeps its own index. A lambda capturing the for counter
        // itself would share one variable and see its final value.
        for (int c = 0; c < albaButtons.Length; c++)
        {
            int d = c;
            // A click on a strip whose unlock flag is false returns without showing anything.
            albaButtons[d].onClick.AddListener(delegate ()
            {
                // Button d opens part-time strip d once its own unlock flag is set.
                if (!CartoonMgr.Instance.isUnlockCartoonArr[(int)TownEventType.alba][d])
                {
                    return;
                }
                CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.alba, d);
            });
        }

        for (int f = 0; f < wealthButtons.Length; f++)
        {
            for (int e = 0; e < wealthButtons[f].Length; e++)
            {
                int iz = f;
                int ia = e;
                wealthButtons[iz][ia].onClick.AddListener(delegate ()
                {
                    // The wealth grid is read row by row: with a columnCount of 3, button [2][1]
                    // reads unlock entry 3 * 2 + 1 = 7.
                    if (!CartoonMgr.Instance.isUnlockCartoonArr[1][DataMgr.Instance.main.Shop.columnCount * iz + ia])
                    {
                        return;
                    }
                    CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.wealth, iz, ia);
                });
            }
        }

        for (int g = 0; g < countryButtons.Length; g++)
        {
            int ic = g;
            // Country button ic checks and shows entry ic of the country row, with no grid
            // arithmetic.
            countryButtons[ic].onClick.AddListener(delegate ()
            {
                if (!CartoonMgr.Instance.isUnlockCartoonArr[(int)TownEventType.country][ic])
                {
                    return;
                }
                CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.country, ic);
            });
        }

        for (int h = 0; h < donateButtons.Length; h++)
        {
            int id = h;
            // Donate buttons follow the same pattern, on the townDonate row.
            donateButtons[id].onClick.AddListener(delegate ()
            {
                if (!CartoonMgr.Instance.isUnlockCartoonArr[(int)TownEventType.townDonate][id])
                {
                    return;
                }
                CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.townDonate, id);
            });
        }

        // townButtons is jagged, so each row j can hold a different number of buttons and the
        // inner loop reads that row's own length.
        for (int j = 0; j < townButtons.Length; j++)
        {
            for (int i = 0; i < townButtons[j].Length; i++)
            {
                int ie = j;
                int @if = i;
                townButtons[ie][@if].onClick.AddListener(delegate ()
                {
                    if (!CartoonMgr.Instance.isUnlockCartoonArr[4 + ie][@if])
                    {
                        return;
                    }
                    CartoonMgr.Instance.popupCartoon.ShowCartoon((TownEventType)(4 + ie), @if);
                    switch (4 + ie)
                    {
                        case 6:
                            OSIAJHIGNCP.__BB_OBFUSCATOR_73();
                            break;

                        case 8:
                            OSIAJHIGNCP.__BB_OBFUSCATOR_34();
                            break;

                        case 9:
                            OSIAJHIGNCP.__BB_OBFUSCATOR_86();
                            break;

                        case 12:
                            OSIAJHIGNCP.__BB_OBFUSCATOR_44();
                            break;

                        case 13:
                        case 14:
                        case 17:
                            OSIAJHIGNCP.__BB_OBFUSCATOR_6();
                            break;
                    }
                });
            }
        }

        // The back button closes the card menu; its listener is added after those of every card
        // list.
        backButton.onClick.AddListener(CloseCardMenu);
    }
}
