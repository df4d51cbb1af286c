/*
 * Routes touch input for the game: a touch starts the game coroutine once both the finished and
 * playing flags are set, and otherwise checks the current target when no attack is in progress. A
 * restart can also be offered through the shared data manager's ads.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class MartialTest : MonoBehaviour
{
    public Sprite[] beltSpriteArr;
    public Sprite[] beltCharacterSpriteArr;
    public Sprite failSprite;
    /// <summary>
    /// The score is an ObscuredInt, so the anti-cheat library keeps its in-memory value masked.
    /// </summary>
    ObscuredInt currentScore;
    float nearestDistance;
    bool isAttacking;
    bool isBonusRound;
    Vector2 swipeStartPosition;
    Vector2 swipeEndPosition;
    Animator animator;
    Transform characterTransform;
    Transform targetContainer;
    Target[] targets;
    Target currentTarget;
    Transform activeTransform;

    Button startButton;
    Button continueButton;
    Button adButton;
    Button adsButton;
    Text hitCountText;
    Text birthdayText;
    Text bonusText;
    Text rewardText;
    Text beggarText;
    Image beltImage;
    [SerializeField] Text txt_Guide;
    [SerializeField] Text txt_Info;
    [SerializeField] Text txt_TestStart;
    [SerializeField] Text txt_Success;
    [SerializeField] Text txt_RestartWithAds;
    [SerializeField] Text txt_RestartWithMana;
    [SerializeField] Text txt_GameExit;
    int comboCount;
    bool isPlaying;

    public void OnTouch(Vector2 pos)
    {
        if (isFinished && isPlaying)
        {
            startButton.gameObject.SetActive(false);

            StartCoroutine(StartGame());
            // Clearing isPlaying right after the coroutine starts stops further touches from
            // starting StartGame again until the flag is set back.
            isPlaying = false;
        }
        else if (!isAttacking)
        {

            // Only a target whose x position is above -350 is checked; one at x = -400 is ignored
            // for this touch.
            if (currentTarget.transform.position.x > -350)
            {
                checkTarget();
            }
        }

    }

    public void RestartWithAds()
    {
        DataMgr.Instance.ads.ShowAd();
    }
}
