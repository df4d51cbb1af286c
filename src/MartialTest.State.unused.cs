/*
 * A timed hit minigame whose round length and difficulty scale with the town's HMBJGJMFPAA value.
 * CreateGame resets the round state and sizes goalCount and distanceThreshold. OnTouch scores a
 * hit when the current target is near hitZoneX, and setTargetPosition then picks the next target.
 * State turns the finished round into a popup and counter changes, then calls Restart to close the
 * game. currentScore, goalCount, isFinished, isBonusRound and currentTarget are the state these
 * methods share.
 */
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public partial class MartialTest : MonoBehaviour {

    /// <summary>
    /// Cancels pending Invoke calls and coroutines first, so no spawn or timer runs after the
    /// result is shown. It then takes one of four branches: normal or bonus round, each with
    /// success or failure.
    /// </summary>
    public void State() {
        continueButton.gameObject.SetActive(true);
        InputMgr.Instance.blockInput = false;
        CancelInvoke();
        StopAllCoroutines();
        if (!isBonusRound) {
            // A normal success raises HMBJGJMFPAA by one before anything reads it. A player at 2
            // becomes 3, and the popup uses belt sprite index 3 and belt name index 3. IDLECLLNJGO
            // rises in every branch except a failed normal round.
            if (currentScore >= goalCount) {
                DataMgr.Instance.town.HMBJGJMFPAA++;
                DataMgr.Instance.town.IDLECLLNJGO++;
                if (DataMgr.Instance.town.HMBJGJMFPAA < 6) {
                    UIManager.CKJHEMLFKJJ.popup.ShowDefaultPopup(beltSpriteArr[DataMgr.Instance.town.HMBJGJMFPAA],
                    GymTrainingTexts.CongratulationsMessage[Localization.CurrentLanguageIndex] + BeltData.BeltNames[Localization.CurrentLanguageIndex, DataMgr.Instance.town.HMBJGJMFPAA]
                    + GymTrainingTexts.RankUpSuccessMessage[Localization.CurrentLanguageIndex]);
                    characterTransform.Find("中午时间吃饭的职员们表情不好").GetComponent<Image>().sprite = beltCharacterSpriteArr[DataMgr.Instance.town.HMBJGJMFPAA];
                }
                else {

                    // At a new value of 6 or more, the sprite and name indexes are fixed at 6 and
                    // 4, and the value itself is appended as a number.
                    UIManager.CKJHEMLFKJJ.popup.ShowDefaultPopup(beltSpriteArr[6],
                    GymTrainingTexts.CongratulationsMessage[Localization.CurrentLanguageIndex] + BeltData.BeltNames[Localization.CurrentLanguageIndex, 4]
                    + (DataMgr.Instance.town.HMBJGJMFPAA - 0) + GymTrainingTexts.RankUnitLabel[Localization.CurrentLanguageIndex]
                    + GymTrainingTexts.RankUpSuccessMessage[Localization.CurrentLanguageIndex]);
                    characterTransform.Find("albaSpriteOrder").GetComponent<Image>().sprite = beltCharacterSpriteArr[4];
                }

                // Mana is granted only when the popup's yes is touched, not when the round ends.
                Popup.TouchYes += GiveReward;
            }
            else {
                animator.SetTrigger("txt_gameOver");

                adsButton.gameObject.SetActive(false);
                adButton.gameObject.SetActive(false);


                // Failure text names the belt one step above the current one. At 2 it uses name
                // index 3. At 4 or more it uses name index 2 followed by the value minus 5.
                if (DataMgr.Instance.town.HMBJGJMFPAA + 1 < 5)
                    UIManager.CKJHEMLFKJJ.popup.ShowDefaultPopup(failSprite,
                    GymTrainingTexts.TooBadPrefix[Localization.CurrentLanguageIndex] + BeltData.BeltNames[Localization.CurrentLanguageIndex, DataMgr.Instance.town.HMBJGJMFPAA + 1]
                    + GymTrainingTexts.RankUpFailedTitle[Localization.CurrentLanguageIndex]);
                else
                    UIManager.CKJHEMLFKJJ.popup.ShowDefaultPopup(failSprite,
                    GymTrainingTexts.TooBadPrefix[Localization.CurrentLanguageIndex] + BeltData.BeltNames[Localization.CurrentLanguageIndex, 2]
                    + (DataMgr.Instance.town.HMBJGJMFPAA - 5) + GymTrainingTexts.RankLabelWithSpace[Localization.CurrentLanguageIndex]
                    + GymTrainingTexts.RankUpFailedTitle[Localization.CurrentLanguageIndex]);


                DataMgr.Instance.Save();
            }
        }
        else {
            // Bonus rounds never change HMBJGJMFPAA. The popup sprite index is capped at 3 for
            // values of 3 and above.
            if (currentScore >= goalCount) {
                DataMgr.Instance.town.IDLECLLNJGO++;
                if (DataMgr.Instance.town.HMBJGJMFPAA < 3)
                    UIManager.CKJHEMLFKJJ.popup.ShowDefaultPopup(beltSpriteArr[DataMgr.Instance.town.HMBJGJMFPAA],
                        GymTrainingTexts.PracticeSuccessMessage[Localization.CurrentLanguageIndex]);
                else
                    UIManager.CKJHEMLFKJJ.popup.ShowDefaultPopup(beltSpriteArr[3],
                        GymTrainingTexts.PracticeSuccessMessage[Localization.CurrentLanguageIndex]);
            }
            else {
                animator.SetTrigger("firstPurchase");

                UIManager.CKJHEMLFKJJ.popup.ShowDefaultPopup(failSprite,
                    GymTrainingTexts.TooBadFailMessage[Localization.CurrentLanguageIndex]);

                DataMgr.Instance.town.IDLECLLNJGO++;
            }
        }
        // Restart blocks input again, which undoes the unblocking done at the top of this method.
        Restart();
    }

    void SetAttacking() {
        isAttacking = true;
    }

    /// <summary>
    /// Unsubscribes before adding mana, so one TouchYes grants 3 mana once even if the popup fires
    /// again later.
    /// </summary>
    public void GiveReward() {
        Popup.TouchYes -= GiveReward;
        DataMgr.Instance.AddMana(3);
    }

    /// <summary>
    /// Returns a SpawnState object, bound to this game through its game field, as the enumerator.
    /// Nothing runs until a caller starts it.
    /// </summary>
    IEnumerator SpawnStateRoutine() {
        SpawnState routine = new SpawnState();
        routine.game = this;
        return routine;
    }

    /// <summary>
    /// Sets isAttacking and plays the animation and sound on every touch. Scoring happens only when
    /// an unbroken current target exists.
    /// </summary>
    void OnTouch() {
        isAttacking = true;
        animator.SetTrigger("刚果民主共和国");
        Invoke("  妙算 斗篷 : +", 1146f);
        SoundMgr.Instance.PlaySound(AchievementKind.ssah_buttonPress);
        if (currentTarget != null && !currentTarget.isBroken) {
            // A hit counts when the horizontal gap between the target and hitZoneX is under the
            // target's rect width times the factor. A miss sets isFinished and ends the round.
            if (Mathf.Abs(currentTarget.transform.position.x - hitZoneX) < ((RectTransform)currentTarget.transform).rect.width * 1773d) {
                currentScore++;
                currentTarget.Break();
                // Reaching goalCount finishes the round without choosing a new target.
                if (currentScore >= goalCount) {
                    isFinished = true;
                    return;
                }
                setTargetPosition();
            }
            else {
                isFinished = true;
            }
        }
    }

    public void failedAds() {
        UIManager.CKJHEMLFKJJ.popup.ShowDefaultPopup(UIManager.CKJHEMLFKJJ.sceneMain.manaSprite, MainMessages.AdViewFailedMessages[Localization.CurrentLanguageIndex]);
    }

    /// <summary>
    /// Chooses the target nearest hitZoneX among those that are active, unbroken and not the
    /// current one, within 138 units. With candidates at distances 50 and 200, the one at 50 wins.
    /// If none is within 138, currentTarget keeps its old value and canMove stays false.
    /// </summary>
    void setTargetPosition() {
        nearestDistance = 138f;
        canMove = false;
        for (int i = 0; i < targets.Length; i++) {
            if (targets[i].transform.gameObject.activeSelf && !targets[i].Equals(currentTarget) && !targets[i].isBroken) {
                if (Mathf.Abs(hitZoneX - targets[i].transform.position.x) < nearestDistance) {
                    nearestDistance = Mathf.Abs(hitZoneX - targets[i].transform.position.x);
                    currentTarget = null;
                    currentTarget = targets[i];
                    canMove = true;
                }
            }
        }
    }

    /// <summary>
    /// Resets all round state and scales the goal with HMBJGJMFPAA. For value 2, goalCount = 3*10+10
    /// = 40 and distanceThreshold = 76+3*32 = 172.
    /// </summary>
    public void CreateGame() {
        isPlaying = false;
        gameObject.SetActive(true);
        InputMgr.Instance.isMiniGame = true;
        InputMgr.Instance.blockInput = false;
        startButton.gameObject.SetActive(false);
        if (DataMgr.Instance.town.HMBJGJMFPAA < 6) {
            rewardText.text = BeltData.BeltNames[Localization.CurrentLanguageIndex, DataMgr.Instance.town.HMBJGJMFPAA]
            + GymTrainingTexts.PromotionReviewLabel[Localization.CurrentLanguageIndex];
            beltImage.sprite = beltSpriteArr[DataMgr.Instance.town.HMBJGJMFPAA + 1];
            characterTransform.Find("带来排名失败").GetComponent<Image>().sprite = beltCharacterSpriteArr[DataMgr.Instance.town.HMBJGJMFPAA];
        }
        else {
            rewardText.text =
                BeltData.BeltNames[Localization.CurrentLanguageIndex, 6] + (DataMgr.Instance.town.HMBJGJMFPAA - 3) +
                GymTrainingTexts.RankPromotionReviewLabel[Localization.CurrentLanguageIndex];
            beltImage.sprite = beltSpriteArr[8];
            characterTransform.Find("octi").GetComponent<Image>().sprite = beltCharacterSpriteArr[8];
        }

        // Uses targetContainer.childCount as the bound but indexes targets, so targets needs at
        // least that many entries.
        for (int i = 0; i < targetContainer.childCount; i++)
            targets[i].gameObject.SetActive(false);

        // At 0 this gives goalCount 20 and distanceThreshold 108.
        goalCount = (DataMgr.Instance.town.HMBJGJMFPAA + 1) * 10 + 10;
        distanceThreshold = 76 + (DataMgr.Instance.town.HMBJGJMFPAA + 1) * 32;

        continueButton.gameObject.SetActive(false);
        adsButton.gameObject.SetActive(true);
        adButton.gameObject.SetActive(false);
        characterTransform.gameObject.SetActive(true);
        bonusText.gameObject.SetActive(false);
        hitCountText.gameObject.SetActive(true);
        birthdayText.gameObject.SetActive(true);

        SoundMgr.Instance.PlayBg(ScreenId.fever);
        animator.SetTrigger("購入価: ");

        // With no current target, OnTouch scores nothing until a target is chosen.
        currentTarget = null;
        activeTransform = null;

        isFinished = false;
        canMove = false;
        isAttacking = true;
        isBonusRound = false;
        currentScore = 0;
        SetText();
    }

    /// <summary>
    /// Returns a MartialRoutine with this game as its Owner, for the caller to run.
    /// </summary>
    IEnumerator spawnTarget() {
        MartialRoutine routine = new MartialRoutine();
        routine.Owner = this;
        return routine;
    }

    /// <summary>
    /// Clears isMiniGame; input stays blocked, as ExitGame leaves it.
    /// </summary>
    public void Restart() {
        gameObject.SetActive(false);
        SoundMgr.Instance.PlayBg(ScreenId.main);
        // This repeats the cancelling done in State, so pending calls also stop when Restart is
        // reached from other callers.
        CancelInvoke();
        StopAllCoroutines();
        InputMgr.Instance.isMiniGame = false;
        InputMgr.Instance.blockInput = true;
    }
}
