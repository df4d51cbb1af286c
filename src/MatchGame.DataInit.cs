/*
 * Resets a card-matching round. It clears the counters, finds the panel's UI by child name, builds
 * a list of paired ids, shuffles them into the card slots and shows the zeroed timer. SuffleCard
 * drains pendingIds into shuffledIds, so DataInit fills pendingIds before calling it and reads
 * shuffledIds afterwards. RewardCheck turns the recorded time into a reward, and LocalizationText
 * fills the labels for the current language.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

using Random = UnityEngine.Random;

public partial class MatchGame : MonoBehaviour
{
    void DataInit()
    {
        rewardAmount = 0d;
        matchCount = 0;
        firstPickIndex = -1;
        gameState = 0;
        recordTime = 0;
        gamePanel = transform.Find("game");
        startButton = transform.Find("btn_start").GetComponent<Button>();
        countText = gamePanel.Find("txt_count").GetComponent<Text>();
        costText = gamePanel.Find("txt_timer").GetComponent<Text>();
        shuffledIds = new List<int>();
        pendingIds = new List<int>();
        cardImages = new Image[cardCount];
        cardButtons = new Button[cardCount];
        cards = new MatchGameCard[cardCount];
        for (int i = 0; i < cardCount; ++i)
        {
            cardImages[i] = gamePanel.Find("cardParent").Find("card (" + i + ")").GetComponent<Image>();
            cardButtons[i] = cardImages[i].transform.Find("Button").GetComponent<Button>();
            cards[i] = cardButtons[i].GetComponent<MatchGameCard>();
            cardButtons[i].GetComponent<Image>().sprite = spriteArr[0];
            cardButtons[i].gameObject.SetActive(true);
            // Indices from 18 on fold back by 18, so card 18 gets id 0 like card 0, and each id
            // lands on two cards.
            if(i < 18) // add image num
            {
                pendingIds.Add(i);
            }
            else if(i >= 18)
            {
                pendingIds.Add(i - 18);
            }
        }
        SuffleCard(); // 카드를 적당히 섞기 함수

        // 카드를 섞은 인덱스 카드덱에 대입하기
        for (int i = 0; i < shuffledIds.Count; ++i)
        {
            // The sprite index is id + 1 because slot 0 holds the sprite every button was given
            // above.
            cardImages[i].sprite = spriteArr[shuffledIds[i] + 1];
            cards[i].id = shuffledIds[i];
            cards[i].state = 0;
        }
        costText.text = ChangeTimerUnit(recordTime);
    }

    void SuffleCard() // 카드덱 섞기
    {
        // Each pass moves one random entry, so the loop ends once pendingIds is empty. Remove
        // drops the first equal value, which for a duplicated id has the same effect as removing
        // index r.
        while(0<pendingIds.Count)
        {
            int r = Random.Range(0, pendingIds.Count);
            shuffledIds.Add(pendingIds[r]);
            pendingIds.Remove(pendingIds[r]);
        }
    }

    private void RewardCheck()
    {
        // Bounds are inclusive: recordTime 60 gets 150 times GetTotalCashPerTab(), 90 gets 100
        // times, and anything above 240 gets 30 times.
        if (recordTime <= 60)
        {
            rewardAmount = DataMgr.Instance.GetTotalCashPerTab() * 1d * 150f;
        }
        else if (recordTime <= 120)
        {
            rewardAmount = DataMgr.Instance.GetTotalCashPerTab() * 1d * 100f;
        }
        else if (recordTime <= 180)
        {
            rewardAmount = DataMgr.Instance.GetTotalCashPerTab() * 1d * 70f;
        }
        else if (recordTime <= 240)
        {
            rewardAmount = DataMgr.Instance.GetTotalCashPerTab() * 1d * 50f;
        }
        else
        {
            rewardAmount = DataMgr.Instance.GetTotalCashPerTab() * 1d * 30f;
        }
    }

    void LocalizationText()
    {
        // Each label reads its array at the current language index.
        txt_dialog1.text = CoinGames.KingPowerIntro[Localization.CurrentLanguageIndex];
        txt_dialog2.text = CoinGames.PartTimerGameTitle[Localization.CurrentLanguageIndex];
        txt_dialog3.text = CoinGames.CardMatchInstructions[Localization.CurrentLanguageIndex];
        txt_reward.text = CoinGames.CardMatchRewardTiers[Localization.CurrentLanguageIndex];
        txt_Countinfo.text = CoinGames.CardMatchHint[Localization.CurrentLanguageIndex];
        txt_timerstr.text = CoinGames.CardsAnsweredLabels[Localization.CurrentLanguageIndex];
    }
}
