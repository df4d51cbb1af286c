/*
 * Drives one quest row in a quest list: it compares a game statistic with the goal table entry for
 * the row's current tier, labels the row, and lets the player claim mana once the goal is met.
 * CheckGetReward picks the statistic by reward type, and each branch calls a ConvertText overload
 * that records myState (0 not met, 1 met, 2 finished) and writes the name text. SetState then
 * turns myState into icons, background color, reward text and the check flag, and SetMedalColor
 * lights one medal per cleared tier. GetReward grants the reward, advances currentLevel and
 * re-runs the check, and QuestComplete freezes the row once the tiers run out. Init must run
 * first, since every UI field is looked up there.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class Quest : BaseUI
{
    /// <summary>
    /// 현재 퀘스트 레벨
    /// </summary>
    public ObscuredInt currentLevel;

    /// <summary>
    /// 보상버튼
    /// </summary>
    public Button btn_get;

    /// <summary>
    /// 퀘스트 상태
    /// </summary>
    public ObscuredInt myState;

    /// <summary>
    /// 퀘스트 메달
    /// </summary>
    private Image[] _medal;

    private Image _image_icon; //퀘스트 등급별 아이콘.
    private Image _image_goldManaIcon; //퀘스트 보상색.
    private Text _txt_name; //퀘스트 이름.
    private Text _txt_reward; //버튼에 보이는 숫자들 텍스트.
    private Transform _medalParent; //퀘스트 메달 부모.
    /// <summary>
    /// Comes from the GameObject's name and picks the column of StatisticLabels.StatLabels used in
    /// the name text.
    /// </summary>
    private ObscuredInt _uiIndex;
    /// <summary>
    /// Count of unlocked cartoons in the current tier's slice, rebuilt by CheckWealth; zeroed there
    /// and in GetReward.
    /// </summary>
    private int _current;
    /// <summary>
    /// True only while the row shows a claimable reward; set by SetState and cleared by
    /// QuestComplete, GetReward and SetState's else branch.
    /// </summary>
    public bool check;

    /// <summary>
    /// The values of myState that callers name: 1 when the goal is met and can be claimed.
    /// </summary>
    public enum QUEST_STATE
    {
        /// <summary>
        /// ConvertText also writes 0 (goal not met) and 2 (finished, from QuestComplete), which
        /// have no member here.
        /// </summary>
        REWARD = 1,
    }

    /// <summary>
    /// The reward type is the quest's index, in the order of StatisticLabels.StatLabels.
    /// </summary>
    public static class EnterTheGame
    {
        /// <summary>
        /// The members' order fixes the int values 0 to 8 that CheckGetReward switches on, so
        /// reordering them changes which check runs for a given reward type.
        /// </summary>
        public enum QuestRewardState
        {
            Level,
            CashPossession,
            GoldenMana,
            AverageMoneyPerHour,
            AverageMoneyPerSecond,
            CartoonCollectionCount,
            CompleteCountDanceClear,
            CountCaughtFish,
            TotalDonate,
        }
    }

    /// <summary>
    /// State 2 is neither 0 nor 1, so when SetState runs afterwards, as CheckGetReward does after
    /// its switch, it takes its else branch, which hides the icons and keeps the finished text
    /// because that branch never writes _txt_reward.
    /// </summary>
    public void QuestComplete()
    {
        // The empty value leaves the name text as the stat label followed directly by the
        // goal-achieved text.
        ConvertText(2, string.Empty);
        _txt_reward.text = StatisticLabels.PaymentCompletedTexts[Localization.CurrentLanguageIndex];
        _image_icon.gameObject.SetActive(false);
        gameObject.GetComponent<Image>().color = GameConstants.PureWhite;

        // Lights as many medals as currentLevel, one per cleared tier.
        SetMedalColor();
        check = false;
    }

    //퀘스트 클리어시 리워드 확인.
    public void CheckGetReward(int rewardType)
    {
        // Each case reads one progress value and compares it with the goal table entry at
        // currentLevel: state 1 when value >= goal, otherwise state 0 plus a "current / goal"
        // reward text split over two lines. Cases without a currentLevel < 4 guard rely on
        // GetReward stopping at 5, so their tables are read at indices 0 to 4.
        switch (rewardType)
        {
            case (int) EnterTheGame.QuestRewardState.Level:
                // Example: at currentLevel 1 with character level 12, the goal AchievementGoals[1]
                // is met only if it is 12 or lower. At currentLevel 4 the row is finished instead
                // of reading index 4.
                if (currentLevel < 4)
                {
                    if (StatisticLabels.AchievementGoals[currentLevel] <= DataMgr.Instance.main.Progress.Character.level)
                    {
                        ConvertText(1,
                            StatisticLabels.AchievementGoals[currentLevel] + " " + LevelLabels.LevelNameLabels[Localization.CurrentLanguageIndex]);
                    }
                    else
                    {
                        ConvertText(0,
                            StatisticLabels.AchievementGoals[currentLevel] + " " + LevelLabels.LevelNameLabels[Localization.CurrentLanguageIndex]);
                        // The reward button shows the live level over the goal until the goal is
                        // reached.
                        _txt_reward.text = DataMgr.Instance.main.Progress.Character.level + " Lv/ \n " +
                                           StatisticLabels.AchievementGoals[currentLevel] + " Lv";
                    }
                }
                else
                {
                    QuestComplete();
                }

                break;
            case (int) EnterTheGame.QuestRewardState.CashPossession:
                // cash is cast to double for the comparison and for formatting with
                // SetUnitForCash.
                if (StatisticLabels.AssetGoals[currentLevel] <= (double) DataMgr.Instance.cash)
                {
                    ConvertText(1, NumberTextFormatter.SetUnitForCash(StatisticLabels.AssetGoals[currentLevel]));
                }
                else
                {
                    ConvertText(0, NumberTextFormatter.SetUnitForCash(StatisticLabels.AssetGoals[currentLevel]));
                    _txt_reward.text =
                        NumberTextFormatter.SetUnitForCash((double) DataMgr.Instance.cash) + " / \n " +
                        NumberTextFormatter.SetUnitForCash(StatisticLabels.AssetGoals[currentLevel]);
                }

                break;
            // This branch measures DataMgr.Instance.main.Items.TotalLevel against PartTimerGoals.
            case (int) EnterTheGame.QuestRewardState.GoldenMana:
                if (currentLevel < 4)
                {
                    if (StatisticLabels.PartTimerGoals[currentLevel] <= DataMgr.Instance.main.Items.TotalLevel)
                    {
                        ConvertText(1, StatisticLabels.PartTimerGoals[currentLevel]);
                    }
                    else
                    {
                        ConvertText(0, StatisticLabels.PartTimerGoals[currentLevel]);
                        _txt_reward.text = DataMgr.Instance.main.Items.TotalLevel + " Lv/ \n " +
                                           StatisticLabels.PartTimerGoals[currentLevel] + " Lv";
                    }
                }
                else
                {
                    QuestComplete();
                }

                break;
            case (int) EnterTheGame.QuestRewardState.AverageMoneyPerHour:
                // Compared with GetCashPerTabNotItem, against GoldGoals.
                if (StatisticLabels.GoldGoals[currentLevel] <= DataMgr.Instance.GetCashPerTabNotItem())
                {
                    ConvertText(1, NumberTextFormatter.SetUnitForCash(StatisticLabels.GoldGoals[currentLevel]));
                }
                else
                {
                    ConvertText(0, NumberTextFormatter.SetUnitForCash(StatisticLabels.GoldGoals[currentLevel]));
                    _txt_reward.text =
                        NumberTextFormatter.SetUnitForCash(DataMgr.Instance.GetCashPerTabNotItem()) + " / \n " +
                        NumberTextFormatter.SetUnitForCash(StatisticLabels.GoldGoals[currentLevel]);
                }

                break;
            case (int) EnterTheGame.QuestRewardState.AverageMoneyPerSecond:
                // Compared with GetCashPerSecondsNotItem, against DonationGoals.
                if (StatisticLabels.DonationGoals[currentLevel] <= DataMgr.Instance.GetCashPerSecondsNotItem())
                {
                    ConvertText(1, NumberTextFormatter.SetUnitForCash(StatisticLabels.DonationGoals[currentLevel]));
                }
                else
                {
                    ConvertText(0, NumberTextFormatter.SetUnitForCash(StatisticLabels.DonationGoals[currentLevel]));
                    _txt_reward.text = NumberTextFormatter.SetUnitForCash(DataMgr.Instance.GetCashPerSecondsNotItem()) + " / \n " +
                                       NumberTextFormatter.SetUnitForCash(StatisticLabels.DonationGoals[currentLevel]);
                }

                break;
            case (int) EnterTheGame.QuestRewardState.CartoonCollectionCount:
                // Cartoon collection progress is counted per tier in CheckWealth, which also sets
                // myState or finishes the row.
                CheckWealth();
                break;
            case (int) EnterTheGame.QuestRewardState.CompleteCountDanceClear:
                // Compares town.TownTotalDay with CollectionGoals; the day label is appended to
                // both numbers.
                if (StatisticLabels.CollectionGoals[currentLevel] <= DataMgr.Instance.town.TownTotalDay)
                {
                    ConvertText(1, StatisticLabels.CollectionGoals[currentLevel] + TimeLabels.DayLabels[Localization.CurrentLanguageIndex]);
                }
                else
                {
                    ConvertText(0, StatisticLabels.CollectionGoals[currentLevel] + TimeLabels.DayLabels[Localization.CurrentLanguageIndex]);
                    _txt_reward.text = DataMgr.Instance.town.TownTotalDay + " " +
                                       TimeLabels.DayLabels[Localization.CurrentLanguageIndex] +
                                       "/ \n " + StatisticLabels.CollectionGoals[currentLevel] + " " +
                                       TimeLabels.DayLabels[Localization.CurrentLanguageIndex];
                }

                break;
            case (int) EnterTheGame.QuestRewardState.CountCaughtFish:
                if (currentLevel < 4)
                {
                    // Counts town.Cafe.GetTotalItemCount against RealEstateGoals, stopping at tier
                    // 4 like the level quest.
                    if (StatisticLabels.RealEstateGoals[currentLevel] <= DataMgr.Instance.town.Cafe.GetTotalItemCount())
                    {
                        ConvertText(1, StatisticLabels.RealEstateGoals[currentLevel] + UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex]);
                    }
                    else
                    {
                        ConvertText(0, StatisticLabels.RealEstateGoals[currentLevel] + UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex]);
                        _txt_reward.text =
                            DataMgr.Instance.town.Cafe.GetTotalItemCount() + " " +
                            UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex] + "/ \n " +
                            StatisticLabels.RealEstateGoals[currentLevel] + " " + UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex];
                    }
                }
                else
                {
                    QuestComplete();
                }

                break;
            case (int) EnterTheGame.QuestRewardState.TotalDonate:
                // Compares Shop.GetTotalDonate with BuildingGoals, formatted as cash.
                if (StatisticLabels.BuildingGoals[currentLevel] <= DataMgr.Instance.town.Shop.GetTotalDonate())
                {
                    ConvertText(1, NumberTextFormatter.SetUnitForCash(StatisticLabels.BuildingGoals[currentLevel]));
                }
                else
                {
                    ConvertText(0, NumberTextFormatter.SetUnitForCash(StatisticLabels.BuildingGoals[currentLevel]));
                    _txt_reward.text =
                        NumberTextFormatter.SetUnitForCash(DataMgr.Instance.town.Shop.GetTotalDonate()) + " / \n " +
                        NumberTextFormatter.SetUnitForCash(StatisticLabels.BuildingGoals[currentLevel]);
                }

                break;
        }

        // Runs after every case, finished ones included, so icons, background and check follow the
        // myState just written.
        SetState();
        SetMedalColor();
    }

    /// <summary>
    /// Used by the cartoon checks; unlike the other branches it uses ItemLabels as the unit.
    /// </summary>
    private void SetRewardText(int current, int goal)
    {
        _txt_reward.text = current + " " +
                           UnitSuffixes.ItemLabels[Localization.CurrentLanguageIndex] + "/ \n " +
                           goal + " " + UnitSuffixes.ItemLabels[Localization.CurrentLanguageIndex];
    }

    /// <summary>
    /// All three overloads store the state and build the name as stat label + value + goal-achieved
    /// text; they differ only in the type of value that is concatenated.
    /// </summary>
    private void ConvertText(int state, int value)
    {
        myState = state;
        _txt_name.text = StatisticLabels.StatLabels[Localization.CurrentLanguageIndex, _uiIndex] + value +
                         StatisticLabels.GoalAchievedTexts[Localization.CurrentLanguageIndex];
    }

    private void ConvertText(int state, string value)
    {
        myState = state;
        _txt_name.text = StatisticLabels.StatLabels[Localization.CurrentLanguageIndex, _uiIndex] + value +
                         StatisticLabels.GoalAchievedTexts[Localization.CurrentLanguageIndex];
    }

    private void ConvertText(int state, double value)
    {
        myState = state;
        _txt_name.text = StatisticLabels.StatLabels[Localization.CurrentLanguageIndex, _uiIndex] + value +
                         StatisticLabels.GoalAchievedTexts[Localization.CurrentLanguageIndex];
    }

    /// <summary>
    /// Looks up every UI child by a fixed name; if one is renamed, Find returns null and the
    /// GetComponent call after it throws.
    /// </summary>
    private void ComponentInit()
    {
        _txt_name = transform.Find("txt_name").GetComponent<Text>();
        btn_get = transform.Find("btn_get").GetComponent<Button>();
        _image_icon = btn_get.transform.Find("image_icon").GetComponent<Image>();
        _image_goldManaIcon = btn_get.transform.Find("image_goldManaIcon").GetComponent<Image>();
        _txt_reward = btn_get.transform.Find("txt_reward").GetComponent<Text>();
        _medalParent = transform.Find("rewardParent").GetComponent<Transform>();

        // rewardParent must have at least five children. Each medal starts gray, and SetMedalColor
        // then lights the first currentLevel of them.
        _medal = new Image[5];
        for (int i = 0; i < _medal.Length; i++)
        {
            _medal[i] = _medalParent.GetChild(i).GetComponent<Image>();
            _medal[i].color = GameConstants.TransparentGray;
        }

        // Both reward icons start hidden until SetState sees myState 1.
        _image_icon.gameObject.SetActive(false);
        _image_goldManaIcon.gameObject.SetActive(false);
        SetMedalColor();
    }

    /// <summary>
    /// Only ever turns medals on; only ComponentInit sets them back to gray. currentLevel must not
    /// exceed 5, the medal count, or the loop indexes past the array.
    /// </summary>
    private void SetMedalColor()
    {
        for (int i = 0; i < (int) currentLevel; i++)
        {
            _medal[i].color = GameConstants.OpaqueWhite;
        }
    }

    /// <summary>
    /// Counts unlocked entries in CartoonMgr.Instance.isUnlockCartoonArr[1] for the current tier:
    /// tiers 0, 1 and 2 cover 20 entries each (0–19, 20–39, 40–59) and tier 3 covers the last 10
    /// (60–69). Example: at currentLevel 1 with 15 of entries 20–39 unlocked, _current is 15 and
    /// the row shows state 0.
    /// </summary>
    private void CheckWealth()
    {
        // Reset so each call counts from zero rather than adding to an earlier count.
        _current = 0;
        if (currentLevel < 4)
        {
            if (currentLevel == 0)
            {
                for (int i = 0; i < 20; i++)
                {
                    if (CartoonMgr.Instance.isUnlockCartoonArr[1][i])
                        _current++;
                }

                CheckCollection();
            }
            else if (currentLevel == 1)
            {
                for (int i = 20; i < 40; i++)
                {
                    if (CartoonMgr.Instance.isUnlockCartoonArr[1][i])
                        _current++;
                }

                CheckCollection();
            }
            else if (currentLevel == 2)
            {
                for (int i = 40; i < 60; i++)
                {
                    if (CartoonMgr.Instance.isUnlockCartoonArr[1][i])
                        _current++;
                }

                CheckCollection();
            }
            else if (currentLevel == 3)
            {
                for (int i = 60; i < 70; i++)
                {
                    if (CartoonMgr.Instance.isUnlockCartoonArr[1][i])
                        _current++;
                }

                // The last tier is met only when all 10 of its entries are unlocked.
                if (_current == 10)
                {
                    ConvertText(1, StatisticLabels.CollectionCategoryLabels[Localization.CurrentLanguageIndex, currentLevel]);
                }
                else
                {
                    ConvertText(0, StatisticLabels.CollectionCategoryLabels[Localization.CurrentLanguageIndex, currentLevel]);
                    SetRewardText(_current, 10);
                }
            }

            // SetState and SetMedalColor run again in CheckGetReward after this returns, with the
            // same result.
            SetState();
            SetMedalColor();
        }
        else
        {
            QuestComplete();
        }
    }

    /// <summary>
    /// 초기화
    /// </summary>
    public override void Init()
    {
        // The object's name must be a plain integer; Convert.ToInt32 throws FormatException
        // otherwise.
        _uiIndex = Convert.ToInt32(gameObject.name);
        ComponentInit();
    }

    /// <summary>
    /// 버튼 등록이 필요할 떄 사용함
    /// </summary>
    public override void SetButton()
    {
    }

    /// <summary>
    /// UI값 설정
    /// </summary>
    public override void SetText()
    {
    }

    /// <summary>
    /// For tiers 0 to 2 the goal is all 20 entries of the slice. When it is unmet, the reward text
    /// shows _current over DataMgr.Instance.main.Shop.columnCount.
    /// </summary>
    private void CheckCollection()
    {
        if (_current == 20)
        {
            ConvertText(1, StatisticLabels.CollectionCategoryLabels[Localization.CurrentLanguageIndex, currentLevel]);
        }
        else
        {
            ConvertText(0, StatisticLabels.CollectionCategoryLabels[Localization.CurrentLanguageIndex, currentLevel]);
            SetRewardText(_current, DataMgr.Instance.main.Shop.columnCount);
        }
    }

    /// <summary>
    /// Grants the reward for the tier just cleared and moves to the next; it does not test myState
    /// or check itself.
    /// </summary>
    public void GetReward(int rewardType)
    {
        check = false;
        myState = 0;
        _current = 0;
        currentLevel++;
        // Pays the goal of the tier that was shown as claimable: from currentLevel 2 the level
        // becomes 3 and CompanyGoals[2] is added, the same amount SetState displayed. The 1 golden
        // mana matches the fixed "1" in that text.
        DataMgr.Instance.AddMana(StatisticLabels.CompanyGoals[currentLevel - 1]);
        DataMgr.Instance.AddGoldmana(1);

        // Cash, income, day and donation quests run five tiers, so their goal tables are indexed 0 to 4.
        // Level, golden mana, fish and cartoon quests stop at currentLevel 4 through their own
        // checks.
        if (currentLevel < 5)
        {
            // Re-evaluates at the new tier, so a goal that is already met shows as claimable at
            // once.
            CheckGetReward(rewardType);
        }
        else
        {
            QuestComplete();
        }
    }

    /// <summary>
    /// UI 상태값에 따른 리워드 셋팅하는 로직
    /// </summary>
    private void SetState()
    {
        // State 1 turns the row amber, shows both icons and lists the pending rewards:
        // CompanyGoals[currentLevel] and one, each with the counter suffix.
        if (myState == 1)
        {
            _image_icon.gameObject.SetActive(true);
            _image_goldManaIcon.gameObject.SetActive(true);
            gameObject.GetComponent<Image>().color = GameConstants.AmberColor;
            // For language indices 0, 1 and 2 the receive label follows the amounts; for any other
            // index it comes first. The <size=20> rich-text tag shrinks the amounts.
            if (Localization.CurrentLanguageIndex == 0 || Localization.CurrentLanguageIndex == 1 ||
                Localization.CurrentLanguageIndex == 2)
            {
                _txt_reward.text = "<size=20>  " + StatisticLabels.CompanyGoals[currentLevel] +
                                   UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex] + " + \n" +
                                   "     1" +
                                   UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex] +
                                   UnitSuffixes.ReceiveLabels[Localization.CurrentLanguageIndex] + "</size>";
            }
            else
            {
                _txt_reward.text = UnitSuffixes.ReceiveLabels[Localization.CurrentLanguageIndex] + "<size=20>  " +
                                   StatisticLabels.CompanyGoals[currentLevel] +
                                   UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex] + " + \n" +
                                   "     1" +
                                   UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex] + "</size>";
            }

            check = true;
        }
        else
        {
            // Any other state (0 or 2) clears the claimable look, and _txt_reward keeps whatever
            // the caller set.
            gameObject.GetComponent<Image>().color = GameConstants.PureWhite;
            _image_icon.gameObject.SetActive(false);
            _image_goldManaIcon.gameObject.SetActive(false);
            check = false;
        }
    }
}
