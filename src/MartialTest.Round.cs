/*
 * Runs one martial-arts gym test round. Init looks up the UI children by name, hides every board
 * in the target pool and wires the buttons. From then on, Update slides the visible boards to the
 * right each frame until an unbroken one passes the edge. GameOver compares currentScore with
 * goalCount, updates the town's belt and attendance data, shows a result popup and refreshes the
 * labels through SetText. Init must run before Update or GameOver, because both use the references
 * it fills.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MartialTest : MonoBehaviour {

    /// <summary>
    /// Runs when the component first becomes active and sets the fixed labels in the current
    /// language.
    /// </summary>
    void Start() {
       LocalizationText();
    }

    public void Init()
    {

        // Transform.Find matches the exact child name, so a renamed child gives null and the
        // GetComponent call that follows throws.
        startButton = this.transform.Find("btn_gameStart").GetComponent<Button>();
        rewardText = startButton.transform.Find("txt_title").GetComponent<Text>();
        beggarText = startButton.transform.Find("txt_infoGoal").GetComponent<Text>();
        beltImage = startButton.transform.Find("image_belt").GetComponent<Image>();

        adsButton = this.transform.Find("btn_restartWithAds").GetComponent<Button>();
        adButton = this.transform.Find("btn_restartWithMana").GetComponent<Button>();
        continueButton = this.transform.Find("btn_gameExit").GetComponent<Button>();

        characterTransform = this.transform.Find("image_character");
        animator = characterTransform.GetComponent<Animator>();

        targetContainer = this.transform.Find("targetPool");
        // The array is sized to the pool's child count, and these boards are the only ones
        // moveTarget walks over. Each one starts hidden.
        targets = new Target[targetContainer.childCount];
        for(int i = 0; i < targetContainer.childCount; i++)
        {
            targets[i] = targetContainer.GetChild(i).GetComponent<Target>();
            targets[i].gameObject.SetActive(false);
        }



        bonusText = this.transform.Find("txt_goalScore").GetComponent<Text>();
        hitCountText = this.transform.Find("txt_score").GetComponent<Text>();
        birthdayText = this.transform.Find("txt_success").GetComponent<Text>();


        // Each call to Init adds one more listener to each button, so a second call would make a
        // single click run its handler twice.
        adsButton.onClick.AddListener(() => RestartWithAds());
        adButton.onClick.AddListener(HandleRestart);
        continueButton.onClick.AddListener(() => ExitGame());
    }

    void LocalizationText()
    {
        // Every text array is indexed by Localization.CurrentLanguageIndex, so each one needs an
        // entry for every language.
        txt_Guide.text = GymTrainingTexts.TouchTargetHintText[Localization.CurrentLanguageIndex];
        txt_Info.text = GymTrainingTexts.PassConditionText[Localization.CurrentLanguageIndex];
        txt_TestStart.text = GymTrainingTexts.StartTestButton[Localization.CurrentLanguageIndex];
        txt_Success.text = GymTrainingTexts.RankUpButton[Localization.CurrentLanguageIndex];
        txt_RestartWithAds.text = GymTrainingTexts.WatchVideoRetryButton[Localization.CurrentLanguageIndex];
        txt_RestartWithMana.text = GymTrainingTexts.RetryWithOneButton[Localization.CurrentLanguageIndex];
        txt_GameExit.text = GymTrainingTexts.BackButton[Localization.CurrentLanguageIndex];
    }

    /// <summary>
    /// Shows the exit button, blocks input and cancels any pending Invoke calls and coroutines on
    /// this component before the result is worked out.
    /// </summary>
    public void GameOver() {
        continueButton.gameObject.SetActive(true);
        InputMgr.Instance.blockInput = true;
        CancelInvoke();
        StopAllCoroutines();
        // A bonus round never changes the rank. It only raises MartialGymAttendNum, whether it passes or
        // fails.
        if(!isBonusRound) {
            //如果是成功的情况下
            if(currentScore >= goalCount) {
                // The belt is raised before the popup is built, so the sprite and name show the
                // new rank. For example, belt 3 becomes 4 and beltSpriteArr[4] is shown.
                DataMgr.Instance.town.MartialBelt++;
                DataMgr.Instance.town.MartialGymAttendNum++;
                
                // Only indices 0 to 7 have their own belt sprite and name. Higher ranks reuse
                // index 7 and add a number, MartialBelt - 6, so rank 8 shows 2 and rank 9 shows 3.
                if(DataMgr.Instance.town.MartialBelt < 8) {
                    UIManager.Instance.popup.ShowDefaultPopup(beltSpriteArr[DataMgr.Instance.town.MartialBelt],GymTrainingTexts.CongratulationsMessage[Localization.CurrentLanguageIndex] 
                    + BeltData.BeltNames[Localization.CurrentLanguageIndex, DataMgr.Instance.town.MartialBelt] + GymTrainingTexts.RankUpSuccessMessage[Localization.CurrentLanguageIndex]);
                    characterTransform.transform.Find("image_belt").GetComponent<Image>().sprite = beltCharacterSpriteArr[DataMgr.Instance.town.MartialBelt];
                }
                else {
                    UIManager.Instance.popup.ShowDefaultPopup(beltSpriteArr[7],
                     GymTrainingTexts.CongratulationsMessage[Localization.CurrentLanguageIndex] + BeltData.BeltNames[Localization.CurrentLanguageIndex, 7 ]
                     + ((int)DataMgr.Instance.town.MartialBelt - 6) + GymTrainingTexts.RankUnitLabel[Localization.CurrentLanguageIndex] + GymTrainingTexts.RankUpSuccessMessage[Localization.CurrentLanguageIndex]);
                    characterTransform.transform.Find("image_belt").GetComponent<Image>().sprite = beltCharacterSpriteArr[7];
                }
                // GiveReward runs when the popup's Yes is touched. Each successful ranked round
                // adds one more subscription with +=.
                Popup.TouchYes += GiveReward;
                // The rank-up is written to storage at once, before the reward is handed out.
                DataMgr.Instance.Save();

            }
            else {
                // The two retry buttons appear only after a failed ranked round. A failed bonus
                // round shows no retry buttons.
                animator.SetTrigger("GameOver");
                adsButton.gameObject.SetActive(true);
                adButton.gameObject.SetActive(true);
                // On failure the popup names the rank that was attempted (MartialBelt + 1), not
                // the current one. Ranks 8 and up share belt name 7 with a numeric suffix.
                if(DataMgr.Instance.town.MartialBelt + 1 < 8) {
                    UIManager.Instance.popup.ShowDefaultPopup(failSprite, GymTrainingTexts.TooBadPrefix[Localization.CurrentLanguageIndex] +
                     BeltData.BeltNames[Localization.CurrentLanguageIndex, DataMgr.Instance.town.MartialBelt + 1 ] + GymTrainingTexts.RankUpFailedTitle[Localization.CurrentLanguageIndex]);
                }
                else {
                    // The suffix MartialBelt - 5 equals (MartialBelt + 1) - 6, so it matches the
                    // success label. For example, at 7 a failure shows 2, and a later success
                    // shows 8 - 6 = 2.
                    UIManager.Instance.popup.ShowDefaultPopup(failSprite, GymTrainingTexts.TooBadPrefix[Localization.CurrentLanguageIndex] + 
                    BeltData.BeltNames[Localization.CurrentLanguageIndex, 7 ] + ((int)DataMgr.Instance.town.MartialBelt - 5) +
                     GymTrainingTexts.RankLabelWithSpace[Localization.CurrentLanguageIndex] + GymTrainingTexts.RankUpFailedTitle[Localization.CurrentLanguageIndex]);
                }
                DataMgr.Instance.Save();
           }

         }
        else {
            //如果成功破坏了必要的数值
            if(currentScore >= goalCount) {
                // In a bonus round the belt stays as it is and beltSpriteArr is only indexed to
                // pick the popup picture, capped at 7 like the ranked branch.
                DataMgr.Instance.town.MartialGymAttendNum++;
                if(DataMgr.Instance.town.MartialBelt < 8) {
                    UIManager.Instance.popup.ShowDefaultPopup(beltSpriteArr[DataMgr.Instance.town.MartialBelt], GymTrainingTexts.PracticeSuccessMessage[Localization.CurrentLanguageIndex]);
                }
                else
                    UIManager.Instance.popup.ShowDefaultPopup(beltSpriteArr[7], GymTrainingTexts.PracticeSuccessMessage[Localization.CurrentLanguageIndex]);
            }
            //如果没有达到必要的数值
            else {
                // A failed bonus round still counts as an attendance.
                animator.SetTrigger("GameOver");
                UIManager.Instance.popup.ShowDefaultPopup(failSprite, GymTrainingTexts.TooBadFailMessage[Localization.CurrentLanguageIndex]);
                DataMgr.Instance.town.MartialGymAttendNum++;
            }
        }
        
        //set frontdisplay
        SetText(); 

    }

    void SetText() {
        // beggarText and bonusText get the same goal string. hitCountText shows the raw
        // currentScore with the combo label.
        beggarText.text = GymTrainingTexts.GoalLabel[Localization.CurrentLanguageIndex] + goalCount + GymTrainingTexts.ComboLabel[Localization.CurrentLanguageIndex];
        bonusText.text = GymTrainingTexts.GoalLabel[Localization.CurrentLanguageIndex] + goalCount + GymTrainingTexts.ComboLabel[Localization.CurrentLanguageIndex];
        hitCountText.text = currentScore.ToString() + GymTrainingTexts.ComboLabel[Localization.CurrentLanguageIndex];
    }

    void FinishAttack() {
        isAttacking = false;
    }

    void Update() {
        // The boards move only while a round runs, from StartGame until isFinished is set.
        if(!isFinished) {
            moveTarget();
        }
    }

    /// <summary>
    /// Each active board moves right by distanceThreshold units per second, scaled by
    /// Time.deltaTime. At 200 and 60 frames per second, that is about 3.3 units per frame.
    /// </summary>
    void moveTarget() {
        for(int i = 0; i < targets.Length; i++){
            if(targets[i].transform.gameObject.activeSelf) {
                targets[i].transform.Translate(Vector3.right * distanceThreshold * Time.deltaTime);
                // A board past x = 340 is hidden. Only an unbroken board ends the round, by
                // setting isFinished, which makes Update stop moving all boards. Broken boards
                // that leave do not end it.
                if(targets[i].transform.position.x > 340) {
                    targets[i].transform.gameObject.SetActive(false);
                    if(targets[i].isBroken == false) {
                        isFinished = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hides the test and goes back to town music. It also clears pending Invoke calls and
    /// coroutines, leaves mini-game mode, and keeps input blocked.
    /// </summary>
    public void ExitGame() {
        gameObject.SetActive(false);
        SoundMgr.Instance.PlayBg(ScreenId.town);
        CancelInvoke();
        StopAllCoroutines();
        InputMgr.Instance.isMiniGame = false;
        InputMgr.Instance.blockInput = true;
    }

    /// <summary>
    /// One mana is taken only when the balance is above zero, and then CreateGame starts a new
    /// round. With zero mana, a not-enough-mana popup is shown and nothing else changes.
    /// </summary>
    public void RestartWithMana() {
        if(DataMgr.Instance.mana > 0) {
            DataMgr.Instance.SubtractMana(1);
            CreateGame();
        }
        else {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite
            , MainMessages.NotEnoughManaMessages[Localization.CurrentLanguageIndex]);
        }
    }
}
