/*
 * After a one-second wait, shows one card button per shuffled id with the first sprite and gives
 * each of the first cardCount buttons a click handler. Clicks pair up through firstPickIndex: a
 * mismatch sets isRunning and passes both indices to SecondsTimer, blocking clicks meanwhile,
 * while a match marks both cards and adds two to matchCount.
 */
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using Common;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class MatchGame : MonoBehaviour
{
	private IEnumerator HideCardsRoutine()
	{
		yield return this.oneSecondWait;
		for (int i = 0; i < this.shuffledIds.Count; i++)
		{
			this.cardButtons[i].gameObject.SetActive(true);
			this.cardButtons[i].GetComponent<Image>().sprite = this.spriteArr[0];
		}
		for (int j = 0; j < this.cardCount; j++)
		{
			// Copies j so each listener keeps its own index rather than sharing the loop variable,
			// which ends at cardCount.
			int k = j;
			this.cardButtons[k].onClick.AddListener(delegate
			{
				if (!this.isRunning)
				{
					this.cardButtons[k].gameObject.SetActive(false);
					if (this.cards[k].state == CardState.Matched)
					{
						return;
					}
					SoundMgr.Instance.PlayEffect(AchievementKind.miniGame_buttonPress2);
					this.gameState = this.cardButtons[k].GetComponent<MatchGameCard>().id;
					// A value of -1 means no first card is pending.
					if (this.firstPickIndex == -1)
					{
						this.firstPickIndex = k;
					}
					else
					{
						if (this.cardButtons[this.firstPickIndex].GetComponent<MatchGameCard>().id != this.gameState)
						{
							this.isRunning = true;
							this.StartCoroutine(this.SecondsTimer(k, this.firstPickIndex));
							this.firstPickIndex = -1;
							return;
						}
						this.cardButtons[this.firstPickIndex].GetComponent<MatchGameCard>().state = CardState.Matched;
						this.cardButtons[k].GetComponent<MatchGameCard>().state = CardState.Matched;
						this.matchCount += 2;
						this.firstPickIndex = -1;
						this.SetText();
						// With 6 cards, three matched pairs bring matchCount to 6 and end the
						// game.
						if (this.matchCount == this.cardCount)
						{
							this.GameOver();
							this.StopAllCoroutines();
						}
					}
				}
			});
		}
		yield break;
	}
}
