/*
 * Sets up and runs a target-hitting belt test minigame. CreateGame prepares a promotion test and
 * CreateTrainingGame a practice round; both reset the UI, targets and round state and derive the
 * goal and distance threshold from the stored belt. The StartGame coroutine then shows the play
 * UI, starts spawning targets and waits for isFinished to become true. After that it refreshes the
 * text and schedules GameOver.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public partial class MartialTest : MonoBehaviour
{
    /// <summary>
    /// Removes the touch and ad handlers so a disabled minigame no longer reacts to those events.
    /// </summary>
    void OnDisable()
    {
        InputMgr.MiniGameTouchBegan -= OnTouch;
        AdManager.Finished -= finishedAds;
        AdManager.Failed -= failedAds;
    }

    public void CreateTrainingGame()
    {
        gameObject.SetActive(true);
        isPlaying = true;
        InputMgr.Instance.isMiniGame = true;
        InputMgr.Instance.blockInput = false;

        startButton.gameObject.SetActive(true);

        // Belts 0 to 7 use their own sprite, and any higher belt stays on index 7, the last entry.
        if ((int)DataMgr.Instance.town.MartialBelt < 8)
        {
            rewardText.text = GymTrainingTexts.PracticePromotionReviewButton[Localization.CurrentLanguageIndex];
            beltImage.sprite = beltSpriteArr[(int)DataMgr.Instance.town.MartialBelt];
            characterTransform.transform.Find("image_belt").GetComponent<Image>().sprite = beltCharacterSpriteArr[(int)DataMgr.Instance.town.MartialBelt];
        }
        else
        {
            rewardText.text = GymTrainingTexts.PracticePromotionReviewButton[Localization.CurrentLanguageIndex];
            beltImage.sprite = beltSpriteArr[7];
            characterTransform.transform.Find("image_belt").GetComponent<Image>().sprite = beltCharacterSpriteArr[7];
        }

        // Indexes targets by the container's child count, so targets needs at least that many
        // entries.
        for (var i = 0; i < targetContainer.childCount; i++)
        {
            targets[i].gameObject.SetActive(false);
        }

        // The goal grows by ten per belt. For example, belt 0 gives (0+1)*10+10 = 20 hits and belt
        // 3 gives 50.
        goalCount = ((int)DataMgr.Instance.town.MartialBelt + 1) * 10 + 10;
        // Belt 0 gives 100+1*50 = 150, and each belt adds 50.
        distanceThreshold = 100 + ((int)DataMgr.Instance.town.MartialBelt + 1) * 50;
        continueButton.gameObject.SetActive(false);
        adsButton.gameObject.SetActive(false);

        adButton.gameObject.SetActive(false);
        characterTransform.gameObject.SetActive(false);
        bonusText.gameObject.SetActive(true);
        hitCountText.gameObject.SetActive(false);

        birthdayText.gameObject.SetActive(false);

        SoundMgr.Instance.PlayBg(ScreenId.martialTest);
        animator.SetTrigger("Idle");

        currentTarget = null;
        activeTransform = null;
        // isFinished stays true until StartGame clears it.
        isFinished = true;
        canMove = true;
        isAttacking = false;
        // This flag is the only round setting that differs from CreateGame.
        isBonusRound = true;
        currentScore = 0;

        SetText();
    }

    public void CreateGame()
    {
        isPlaying = true;
        gameObject.SetActive(true);
        InputMgr.Instance.isMiniGame = true;
        InputMgr.Instance.blockInput = false;

        startButton.gameObject.SetActive(true);

        // The reward shows the next belt. When the next index reaches 8, the label switches to
        // belt 7's name plus a rank number. For example, belt 7 gives 7-5 = 2.
        if ((int)DataMgr.Instance.town.MartialBelt + 1 < 8)
        {
            rewardText.text = BeltData.BeltNames[Localization.CurrentLanguageIndex, (int)DataMgr.Instance.town.MartialBelt + 1] + GymTrainingTexts.PromotionReviewLabel[Localization.CurrentLanguageIndex];
            beltImage.sprite = beltSpriteArr[(int)DataMgr.Instance.town.MartialBelt + 1];
            // The character keeps wearing the current belt while the reward image shows the next
            // one.
            characterTransform.transform.Find("image_belt").GetComponent<Image>().sprite = beltCharacterSpriteArr[(int)DataMgr.Instance.town.MartialBelt];
        }
        else
        {
            rewardText.text = BeltData.BeltNames[Localization.CurrentLanguageIndex, 7] + ((int)DataMgr.Instance.town.MartialBelt - 5) + GymTrainingTexts.RankPromotionReviewLabel[Localization.CurrentLanguageIndex];
            beltImage.sprite = beltSpriteArr[7];
            characterTransform.transform.Find("image_belt").GetComponent<Image>().sprite = beltCharacterSpriteArr[7];
        }

        for (var i = 0; i < targetContainer.childCount; i++)
        {
            targets[i].gameObject.SetActive(false);
        }

        goalCount = ((int)DataMgr.Instance.town.MartialBelt + 1) * 10 + 10;
        distanceThreshold = 100 + ((int)DataMgr.Instance.town.MartialBelt + 1) * 50;
        continueButton.gameObject.SetActive(false);
        adsButton.gameObject.SetActive(false);

        adButton.gameObject.SetActive(false);
        characterTransform.gameObject.SetActive(false);
        bonusText.gameObject.SetActive(true);
        hitCountText.gameObject.SetActive(false);

        birthdayText.gameObject.SetActive(false);

        SoundMgr.Instance.PlayBg(ScreenId.martialTest);
        animator.SetTrigger("Idle");

        currentTarget = null;
        activeTransform = null;
        isFinished = true;
        canMove = true;
        isAttacking = false;
        isBonusRound = false;
        currentScore = 0;

        SetText();
    }

    /// <summary>
    /// Runs as a coroutine and blocks on isFinished, which code outside these methods must set back
    /// to true.
    /// </summary>
    IEnumerator StartGame()
    {
        targetContainer.gameObject.SetActive(true);
        bonusText.gameObject.SetActive(false);
        characterTransform.gameObject.SetActive(true);
        hitCountText.gameObject.SetActive(true);
        isFinished = false;
        comboCount = 0;
        StartCoroutine(SpawnTargets());

        yield return new WaitUntil(() => isFinished);

        SetText();

        // Reaching the goal count shows the success text before GameOver runs.
        if (currentScore >= goalCount)
        {
            birthdayText.gameObject.SetActive(true);
        }

        // Invoke finds GameOver by name, so renaming that method stops the result without a compile
        // error.
        Invoke("GameOver", 1762.00f / 1000);   //1.762s
    }
}
