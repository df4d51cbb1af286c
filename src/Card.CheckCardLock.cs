/*
 * Sets each card album button's image to its own sprite once its cartoon is unlocked, and to the
 * shared lock sprite otherwise. Unlock flags come from CartoonMgr's isUnlockCartoonArr, indexed by
 * event category, then card position. CheckAllCardLock handles the wealth grid and localized
 * sprites itself and hands flat card rows to CheckCardArray.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Card : MonoBehaviour
{
	/// <summary>
	/// Button i reads flag [(int)type][i] and sprite srcSprite[i], so both need at least
	/// srcCart.Length entries.
	/// </summary>
	public void CheckCardArray(Button[] srcCart, TownEventType type, Sprite[] srcSprite)
	{
		for (int i = 0; i < srcCart.Length; i++)
		{
			if (!CartoonMgr.Instance.isUnlockCartoonArr[(int)type][i])
			{
				srcCart[i].GetComponent<Image>().sprite = lockCard;
			}
			else
			{
				srcCart[i].GetComponent<Image>().sprite = srcSprite[i];
			}
		}
	}

	public void CheckAllCardLock()
	{
		if (!CartoonMgr.Instance.isUnlockCartoonArr[20][0])
		{
			introButton.GetComponent<UnityEngine.UI.Image>().sprite = lockCard;
		}
		else
		{
			introButton.GetComponent<UnityEngine.UI.Image>().sprite = introCard;
		}
		if (!CartoonMgr.Instance.isUnlockCartoonArr[20][1])
		{
			foodButton.GetComponent<UnityEngine.UI.Image>().sprite = lockCard;
		}
		else
		{
			foodButton.GetComponent<UnityEngine.UI.Image>().sprite = foodCard;
		}
		CheckCardArray(albaButtons, TownEventType.alba, albaCardArr);
		for (int i = 0; i < wealthButtons.Length; i++)
		{
			for (int j = 0; j < wealthButtons[i].Length; j++)
			{
				// The wealth grid is flattened row-major by the shop column count: with
				// columnCount 12, button [1][3] reads flag 15 and wealthCardArr[15].
				if (!CartoonMgr.Instance.isUnlockCartoonArr[1][DataMgr.Instance.main.Shop.columnCount * i + j])
				{
					wealthButtons[i][j].GetComponent<UnityEngine.UI.Image>().sprite = lockCard;
				}
				else if (i == 0)
				{
					if (j == 2)
					{
						wealthButtons[i][j].GetComponent<UnityEngine.UI.Image>().sprite = wealthIcon_0_2[Localization.CurrentLanguageIndex];
					}
					else if (j == 7)
					{
						wealthButtons[i][j].GetComponent<UnityEngine.UI.Image>().sprite = wealthIcon_0_7[Localization.CurrentLanguageIndex];
					}
					else if (j == 10)
					{
						wealthButtons[i][j].GetComponent<UnityEngine.UI.Image>().sprite = wealthIcon_0_10[Localization.CurrentLanguageIndex];
					}
					else
					{
						wealthButtons[i][j].GetComponent<UnityEngine.UI.Image>().sprite = wealthCardArr[DataMgr.Instance.main.Shop.columnCount * i + j];
					}
				}
				else
				{
					wealthButtons[i][j].GetComponent<UnityEngine.UI.Image>().sprite = wealthCardArr[DataMgr.Instance.main.Shop.columnCount * i + j];
				}
			}
		}
		// Slot 9 gets the current language's sprite before the donate row is checked, so the
		// localized image shows once unlocked.
		donateCardArr[9] = CardIcon_do_09[Localization.CurrentLanguageIndex];
		CheckCardArray(countryButtons, TownEventType.country, countryCardArr);
		CheckCardArray(donateButtons, TownEventType.townDonate, donateCardArr);
		for (int k = 0; k < townButtons.Length; k++)
		{
			// Town group k uses category 2 + k, so group 0 is category 2.
			CheckCardArray(townButtons[k], (TownEventType)(2 + k), townCardArr[k].spriteArr);
		}
	}
}
