/*
 * Runs the strike check of the martial-test minigame. OnEnable subscribes a touch handler and ad
 * callbacks to static events; checkTarget plays the attack, then breaks the current target if it
 * lies within half its width of hitZoneX on x and calls FindNextTarget, or sets isFinished on a
 * miss or once currentScore reaches goalCount.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public partial class MartialTest : MonoBehaviour
{
    float hitZoneX = 160f;
    float distanceThreshold = 100f;
    bool canMove = true;
    bool isFinished = true;
    ObscuredInt goalCount = 2;
    WaitForSeconds hitDelay = new WaitForSeconds(0.4f);
    int initialStage = 2;

    void OnEnable()
    {
        InputMgr.MiniGameTouchBegan += OnTouch;
        AdManager.Finished += finishedAds;
        AdManager.Failed += failedAds;
    }

    public void failedAds()
    {
        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.AdViewFailedMessages[Localization.CurrentLanguageIndex]);
    }

    public void GiveReward()
    {
        // Unsubscribing first means one TouchYes grants the mana only once.
        Popup.TouchYes -= GiveReward;
        DataMgr.Instance.AddMana(3);
    }

    void checkTarget()
    {
        isAttacking = true;
        animator.SetTrigger("Attack");
        Invoke(nameof(FinishAttack), 0.1f);
        SoundMgr.Instance.PlayEffect(AchievementKind.martialTest);

        if(currentTarget!=null && !currentTarget.isBroken)
        {
            // Example: a target 100 wide at x=200 is 40 from 160, under 50, so it breaks; at x=215
            // it is 55 away and the round ends.
            if (Mathf.Abs(currentTarget.transform.position.x - hitZoneX) < currentTarget.transform.GetComponent<RectTransform>().rect.width * 0.5)
            {
                currentScore +=1;
                comboCount--;
                currentTarget.DoBreak();
                SetText();
                // With goalCount 2, the second hit ends the round without seeking a next target.
                if (currentScore >= goalCount)
                {
                    isFinished = true;
                    return;
                }
                FindNextTarget();
            }
            else
            {
                isFinished = true;
            }
        }
    }

    public void finishedAds() {
        CreateGame();
    }

    void HandleRestart() {
        RestartWithMana();
    }

    void FindNextTarget() {
        // Starts above any expected distance; if no other active, unbroken target exists,
        // currentTarget stays unchanged and canMove stays true.
        nearestDistance = 15000f;
        canMove = true;
        for (int i = 0; i < targets.Length; i++) {
            if (targets[i].transform.gameObject.activeSelf && !targets[i].Equals(currentTarget) && !targets[i].isBroken) {
                if (Mathf.Abs(hitZoneX - targets[i].transform.position.x) < nearestDistance) {
                    nearestDistance = Mathf.Abs(hitZoneX - targets[i].transform.position.x);
                    currentTarget = null;
                    currentTarget = targets[i];
                    canMove = false;
                }
            }
        }
    }
}
