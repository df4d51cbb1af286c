/*
 * Drives a quest panel built from nine Quest components under "scroll". Init must run first,
 * because it caches the quests, the close button and the two top-bar texts that the other methods
 * use. SetButton makes each quest's get button claim its reward, but only while that quest is in
 * the REWARD state, and then refreshes the currency texts. Closing the panel returns to the
 * previous menu and restores the earlier input block. Quests below level 5 are checked for
 * rewards; the rest are marked complete.
 */
using UnityEngine.UI;
using UnityEngine;

public class QuestController : MonoBehaviour
{
    [SerializeField]
    private UnityEngine.UI.Text txt_title;
    [SerializeField]
    private Text txt_info;

    Button QuestListenBtn;
    Quest[] questArray;

    Text goldText;
    Text manaText;

    /// <summary>
    /// Holds the input-block flag that was in effect before the panel opened, so it can be put back
    /// when the panel closes.
    /// </summary>
    bool prevBlockInput;

    /// <summary>
    /// Returns true as soon as one quest reports check, so quests after it are not re-checked in
    /// that call. If no quest is flagged, every quest below level 5 is checked and the method
    /// returns false.
    /// </summary>
    public bool AllCheck()
    {
        bool check = false;

        for (int i = 0; i < questArray.Length; i++)
        {
            if (questArray[i].currentLevel < 5)
                questArray[i].CheckGetReward(i);

            if (questArray[i].check)
            {
                check = true;
                break;
            }
            else
            {
                check = false;
            }
        }
        return check;
    }

    public void SetButton()
    {
        for (int i = 0; i < questArray.Length; i++)
        {
            int index = i;// 인덱스 값을 잡아주는 역할
            questArray[index].btn_get.onClick.AddListener(delegate
            {
                if (questArray[index].myState == (int)Quest.QUEST_STATE.REWARD)
                {
                    questArray[index].GetReward(index);
                    goldText.text = DataMgr.Instance.mana + UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex];
                    manaText.text = DataMgr.Instance.goldmana + UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex];
                }
            });
        }
        QuestListenBtn.onClick.AddListener(delegate { CloseQuest(); });
    }

    private void CloseQuest()
    {
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
        SetActiveQuest(false);
        UIManager.Instance.bottomBar.SetActiveQuestText();
    }

    /// <summary>
    /// Opening the panel saves the input-block flag and forces it on; closing puts the saved flag
    /// back. In both cases the texts are refreshed in the current language.
    /// </summary>
    public void SetActiveQuest(bool enable)
    {
        if (enable)
        {
            prevBlockInput = InputMgr.Instance.blockInput;
            InputMgr.Instance.blockInput = true;
        }
        else
        {
            InputMgr.Instance.blockInput = prevBlockInput;
        }
        this.gameObject.SetActive(enable);
        goldText.text = DataMgr.Instance.mana + UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex];
        manaText.text = DataMgr.Instance.goldmana + UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex];
        txt_title.text = GoalMessages.AchieveGoalTitles[Localization.CurrentLanguageIndex];
        txt_info.text = GoalMessages.GoalRewardHints[Localization.CurrentLanguageIndex];
    }

    public void Init()
    {
        // Needs at least nine children under "scroll", since GetChild(i) is called for each index;
        // any extra children are ignored.
        int questCount = 9;
        gameObject.SetActive(false);
        questArray = new Quest[questCount];

        for (int i = 0; i < questArray.Length; i++)
        {
            questArray[i] = transform.gameObject.transform.Find("scroll").transform.GetChild(i).GetComponent<Quest>();
            questArray[i].Init();
        }
        QuestListenBtn = transform.Find("topBar").Find("btn_goMain").GetComponent<Button>();
        goldText = transform.Find("topBar").Find("manaTitle").Find("Text").GetComponent<Text>();
        manaText = transform.Find("topBar").Find("manaTitle").Find("txt_goldMana").GetComponent<Text>();
    }

    public void CheckQuest()
    {
        for (int i = 0; i < questArray.Length; i++)
        {
            if (questArray[i].currentLevel < 5)
                questArray[i].CheckGetReward(i);
            else
                questArray[i].QuestComplete();
        }
    }
}
