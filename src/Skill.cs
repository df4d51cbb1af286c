/*
 * Runs one upgradeable skill with a cooldown. Init links this card's UI and the matching button in
 * the sibling skill bar, and reads the skill's base and per-level values. It unlocks skill0 when
 * the character level is at least 200, and skill1 when it is at least 250. The skill level is kept
 * in DataMgr's progress data and drives cost, stat and text, so each level change recomputes
 * currentCost and CALCULATED_STAT and then redraws through CheckCanLevelUp. Using the skill saves
 * a time stamp and starts a coroutine that counts down 600 seconds from that stamp. Init must run
 * before SetButton, Unlock or DoSkill, because they use the references Init finds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public class Skill : MonoBehaviour
{
    /// <summary>
    /// skillType is cast to an index into SkillLevels, SkillCoolTimes and the value tables, and is
    /// added to child names such as "btn_doSkill" + index.
    /// </summary>
    public SkillIndex skillType;
    public readonly int maxLevel = 20;
    /// <summary>
    /// 600 seconds is ten minutes, so the mm:ss countdown starts at 10:00 and its minutes never
    /// pass that.
    /// </summary>
    public readonly ObscuredDouble COOL_TIME_SECONDS = 600;
    public int startCost;
    public ObscuredInt currentCost;
    public ObscuredBool onSkillCool = false;

    public Image image_profile;
        
    [SerializeField]
    private Animator m_Animator;

    Image image_background;
    Image image_lock;
    Image image_cool;
    Image image_fill;

    Text txt_level;
    Text txt_cost;
    Text txt_reward;
    Text txt_description;
    Text txt_coolTime;

    Button btn_doSkill;
    /// <summary>
    /// This cached half-second wait is reused on each pass of the cooldown loop, so the countdown
    /// redraws twice per second.
    /// </summary>
    WaitForSeconds waitForSeconds_coolTimeSecond = new WaitForSeconds(0.5f);
    public GameObject skillEfect;

    int DEFAULT_STAT;
    ObscuredInt ADD_STAT_PER_LEVEL;
    ObscuredInt CALCULATED_STAT;
    /// <summary>
    /// This is recomputed from the saved stamp on each check, and it goes negative once the
    /// cooldown has passed.
    /// </summary>
    TimeSpan leftCoolTime;


    // 초기화
    public void Init()
    {
            image_background = GetComponent<Image>();
            image_profile = transform.Find("image_profile").GetComponent<Image>();

            image_lock = transform.Find("image_lock").GetComponent<Image>();

            txt_level = transform.Find("txt_level").GetComponent<Text>();
            txt_cost = transform.Find("image_buy").Find("txt_cost").GetComponent<Text>();
            txt_reward = transform.Find("image_buy").Find("txt_reward").GetComponent<Text>();
            txt_description = transform.Find("txt_description").GetComponent<Text>();

            // The use button is not under this card but under the parent's "skillBar", found by
            // index, so skill1 uses "btn_doSkill1".
            btn_doSkill = transform.parent.Find("skillBar").Find("btn_doSkill" + (int)skillType).GetComponent<Button>();

            image_cool = btn_doSkill.transform.Find("image_cool").GetComponent<Image>();
            image_fill = btn_doSkill.transform.Find("image_fill").GetComponent<Image>();

            txt_coolTime = btn_doSkill.transform.Find("txt_coolTime").GetComponent<Text>();

            skillEfect = UIManager.Instance.sceneMain.transform.Find("skillEfectParent").Find("skillEfect" + (int)skillType).gameObject;

            // Both values must be set before CalculateStat runs two lines below, which reads them.
            DEFAULT_STAT = SkillUnlocks.JackpotSkillValues[(int)skillType];
            ADD_STAT_PER_LEVEL = SkillUnlocks.DjembeSkillValues[(int)skillType];

            CALCULATED_STAT = CalculateStat();
            currentCost = GetCost();

            // These checks run only in Init, so a level reached later does not unlock the skill
            // until Init runs again.
            switch (skillType)
            {
                case SkillIndex.skill0:
                    if (DataMgr.Instance.main.Progress.Character.level >= 200)
                    {
                        Unlock();
                    }
                    break;
                case SkillIndex.skill1:
                    if (DataMgr.Instance.main.Progress.Character.level >= 250)
                    {
                        Unlock();
                    }
                    break;
                default:
                    break;
            }

            // This runs last because it uses image_fill, image_cool and txt_coolTime, which are
            // found above.
            CheckCoolTimeForInit();
        }

    // 잠금 해금
    public void Unlock()
    {
        // Only a skill at level 0 is raised to 1, so calling Unlock again keeps the level, while
        // the lock images are hidden either way.
        if (DataMgr.Instance.main.Progress.SkillLevels[(int)skillType] == 0)
        {
            DataMgr.Instance.main.Progress.SkillLevels[(int)skillType]++;
            currentCost = GetCost();
            CALCULATED_STAT = CalculateStat();

            CheckCanLevelUp();
        }
            
        image_lock.gameObject.SetActive(false);
        btn_doSkill.transform.Find("image_lock").gameObject.SetActive(false);
    }

    public void LevelUp()
    {
        // The cost equals the current level. With 5 mana at level 3, the player pays 3, the skill
        // goes to level 4 and the next cost becomes 4.
        if (DataMgr.Instance.mana >= currentCost)
        {
            DataMgr.Instance.SubtractMana(currentCost);
            DataMgr.Instance.main.Progress.SkillLevels[(int)skillType]++;
            currentCost = GetCost();
            CALCULATED_STAT = CalculateStat();

            CheckCanLevelUp();
        }
        else
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.NotEnoughManaMessages[Localization.CurrentLanguageIndex]);
        }
    }

    // 레벨 업그레이드
    void OnClickBuyButton()
    {
        // The level cap is checked only here, because LevelUp itself does not compare against
        // maxLevel.
        if (DataMgr.Instance.main.Progress.SkillLevels[(int)skillType] < maxLevel)
        {
            LevelUp();
        }
        else
        {
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, SkillTexts.MaxSkillLevelMessages[Localization.CurrentLanguageIndex]);
            }
        }

    private IEnumerator AutoTab()
    {
            // CALCULATED_STAT is converted to int before the float division, so a stat of 4 gives
            // a 0.25-second interval and four payouts per second.
            WaitForSeconds waitForSeconds_tab = new WaitForSeconds(1f / CALCULATED_STAT);
            // The flag is checked before each wait, so a wait already running when the flag clears
            // still ends with one more payout.
            while (UIManager.Instance.sceneMain.onSkill)
            {
                yield return waitForSeconds_tab;
                DataMgr.Instance.AddCashByAutoTab();
            }
        }

    // 스탯 계산
    public int CalculateStat()
    {
        if (DataMgr.Instance.main.Progress.SkillLevels[(int)skillType] > 0)
        {
            // Level 1 gives the base value. With a base of 10, 2 per level and level 3, the result
            // is 10 + 2 × 2 = 14.
            return DEFAULT_STAT + ADD_STAT_PER_LEVEL * (DataMgr.Instance.main.Progress.SkillLevels[(int)skillType] - 1);
        }
        else
        {
            return DEFAULT_STAT;
        }
    }

    public void SetText()
    {
        txt_level.text = "Lv " + DataMgr.Instance.main.Progress.SkillLevels[(int)skillType];
        // GetCost returns the level, so this shows the price of the next level.
        txt_cost.text = GetCost() + " " + UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex];
        switch (skillType)
        {
            case SkillIndex.skill0:
                txt_reward.text = "+50" + UnitLabels.PerClickUnits[Localization.CurrentLanguageIndex];
                txt_description.text = SkillTexts.GoldPerClickLabels[Localization.CurrentLanguageIndex] + CALCULATED_STAT.ToString() + SkillTexts.MultiplierLabels[Localization.CurrentLanguageIndex];
                break;
            case SkillIndex.skill1:
                txt_reward.text = "+2" + SkillTexts.ClicksPerSecondLabels[Localization.CurrentLanguageIndex];

                // Language indices 0 to 2 put the label before the number, and the others put the
                // number first.
                if (Localization.CurrentLanguageIndex == 0 || Localization.CurrentLanguageIndex == 1 || Localization.CurrentLanguageIndex == 2)
                {
                    txt_description.text = SkillTexts.ThirtySecondClickLabels[Localization.CurrentLanguageIndex] + CALCULATED_STAT.ToString() + SkillTexts.ClickCountSuffixes[Localization.CurrentLanguageIndex];
                }
                else
                {
                    txt_description.text = CALCULATED_STAT.ToString() + SkillTexts.ThirtySecondClickLabels[Localization.CurrentLanguageIndex] + SkillTexts.ClickCountSuffixes[Localization.CurrentLanguageIndex];
                }
                break;
            default:
                break;
        }
    }

    // 레벨업 가능 여부 확인
    public void CheckCanLevelUp()
    {
            // 레벨업이 가능한 경우
            if ((DataMgr.Instance.mana >= currentCost) && (DataMgr.Instance.main.Progress.SkillLevels[(int)skillType] < maxLevel))
            {
                // The highlight color marks a card that can be bought now, meaning it is
                // affordable and still below maxLevel.
                image_background.color = GameConstants.Parchment;
            }
            // 레벨업이 불가능한 경우
            else
            {
                image_background.color = GameConstants.PureWhite;
            }

        // Text is refreshed in both branches, so any level or cost change reaches the labels
        // through this method.
        SetText();
    }

    // 쿨타임 체크
    public void CheckCoolTime()
    {
            // 쿨타임이 끝났을 경우
            if (leftCoolTime.TotalSeconds <= 0)
            {
                // This is reached from WaitingCoolTime, and clearing onSkillCool makes that loop
                // stop at its next check.
                image_fill.fillAmount = 0;
                onSkillCool = false;
                image_cool.gameObject.SetActive(false);
                txt_coolTime.gameObject.SetActive(false);
            }
        }

        //쿨타임 확인 함수
        public void CheckCoolTimeForInit()
        {
            // If 450 seconds have passed since the stamp, 150 seconds remain.
            leftCoolTime = TimeSpan.FromSeconds(COOL_TIME_SECONDS - (UnbiasedTime.Instance.Now() - DataMgr.Instance.main.Progress.SkillCoolTimes[(int)skillType]).TotalSeconds);

            // Anything left at one second or less counts as finished here, unlike CheckCoolTime,
            // which waits for zero.
            if (leftCoolTime.TotalSeconds <= 1)
            {
                image_fill.fillAmount = 0;
                onSkillCool = false;
                image_cool.gameObject.SetActive(false);
                txt_coolTime.gameObject.SetActive(false);
            }
            else
            {
                onSkillCool = true;
                image_cool.gameObject.SetActive(true);
                txt_coolTime.gameObject.SetActive(true);
                // onSkillCool was just set, so StartWaitingCoolTime's guard passes and the
                // countdown resumes after a restart.
                StartWaitingCoolTime();
            }
    }

    // 스킬 비용 반환
    public int GetCost()
    {
        return DataMgr.Instance.main.Progress.SkillLevels[(int)skillType];
    }

    public void SetButton()
    {
        // Each call adds the listeners again, so SetButton should run once, after Init has set
        // btn_doSkill.
        GetComponentInChildren<Button>().onClick.AddListener(OnClickBuyButton);
        btn_doSkill.onClick.AddListener(() => DoSkill());
    }

    public void StartWaitingCoolTime()
    {
        if (onSkillCool)
        {
            // The coroutine runs on UIManager's object rather than on this card's object.
            UIManager.Instance.StartCoroutine(WaitingCoolTime());
        }
    }

        // 스킬 실행
        public void DoSkill()
        {
            // 스킬을 한 번이라도 뽑았을 경우에 && 스킬이 쿨상태가 아닐 경우
            if (!onSkillCool && DataMgr.Instance.main.Progress.SkillLevels[(int)skillType] > 0)
            {
                // 아이템 사용 중이 아니면...
                if (!UIManager.Instance.sceneMain.onItem)
                {
                    // 마지막 스킬 발동 시간 저장
                    DataMgr.Instance.main.Progress.SkillCoolTimes[(int)skillType] = UnbiasedTime.Instance.Now();

                    // 쿨타임 시작
                    onSkillCool = true;
                    image_cool.gameObject.SetActive(true);
                    txt_coolTime.gameObject.SetActive(true);
                    StartWaitingCoolTime();
                    switch (skillType)
                    {
                        case SkillIndex.skill0:
                        // The payout is the cash per tap times the stat, so 100 per tap with a
                        // stat of 14 adds 1400.
                        DataMgr.Instance.AddCash(DataMgr.Instance.GetTotalCashPerTab() * (int)CALCULATED_STAT);
                            UIManager.Instance.StartCoroutine ( ShowEffect0 ( ) );
                            break;
                        case SkillIndex.skill1:
                            UIManager.Instance.StartCoroutine(ShowEffect1());
                            break;
                        default:
                            break;
                    }
                    // Saving keeps the new stamp, which is how CheckCoolTimeForInit can resume the
                    // cooldown later.
                    DataMgr.Instance.Save();
                }
                else
                {
                    // While an item is active, nothing is stamped and no cooldown starts, so the
                    // skill stays ready.
                    UIManager.Instance.popup.ShowDefaultPopup(image_profile.sprite, "<size=50>" + MainMessages.ItemInUseMessages[ Localization.CurrentLanguageIndex ] + "</size>");
                }
            }
        }

    // 쿨타임 기다림
    IEnumerator WaitingCoolTime()
    {
        // 스킬이 쿨 상태가 되었을 경우
        while ((bool)onSkillCool)
        {
            leftCoolTime = TimeSpan.FromSeconds(COOL_TIME_SECONDS - (UnbiasedTime.Instance.Now() - DataMgr.Instance.main.Progress.SkillCoolTimes[(int)skillType]).TotalSeconds);
            // The Minutes and Seconds parts of the TimeSpan are used, so 150 seconds shows as
            // 02:30.
            txt_coolTime.text = string.Format("{0:D2}:{1:D2}", leftCoolTime.Minutes, leftCoolTime.Seconds);
            // The fill grows as time passes: 150 seconds left gives 1 − 150 / 600 = 0.75.
            image_fill.fillAmount = (float)(1 - leftCoolTime.TotalSeconds / COOL_TIME_SECONDS);
            CheckCoolTime();
            yield return waitForSeconds_coolTimeSecond;
        }

        yield break;
    }

    IEnumerator ShowEffect0()
    {
        if (m_Animator != null)
        {
            // Language index 0 turns on animator layer 0, and every other language turns on layer
            // 1.
            if (Localization.CurrentLanguageIndex == 0)
            {
                m_Animator.SetLayerWeight(0, 1);
            }
            else
            {
                m_Animator.SetLayerWeight(1, 1);
            }
        }
        skillEfect.SetActive(true);
        // The label uses the same product as the cash added in DoSkill, so the shown reward
        // matches the payout.
        skillEfect.transform.Find("image_moneyThunder/txt_reward").GetComponent<Text>().text = "+" + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.GetTotalCashPerTab() * (int)CALCULATED_STAT);

        SoundMgr.Instance.PlaySkill(SkillSlot2.skill0);

        // The effect stays visible for three seconds before it is hidden.
        yield return new WaitForSeconds(3);
        skillEfect.SetActive(false);
    }

    // 이벤트 터치 스킬
    IEnumerator ShowEffect1()
    {
        SoundMgr.Instance.PlayEvent(SkillSlot.skill1);
        // onSkill is set before AutoTab starts, so the loop's first check passes.
        UIManager.Instance.sceneMain.onSkill = true;
        UIManager.Instance.StartCoroutine(AutoTab());
        skillEfect.SetActive(true);
        yield return new WaitForSeconds(30);
    // Clearing onSkill after 30 seconds lets AutoTab leave its loop after its current wait.
    UIManager.Instance.sceneMain.onSkill = false;
    SoundMgr.Instance.StopEvent ( );
    skillEfect.SetActive ( false );
    DataMgr.Instance.Save ( );
    }
}
