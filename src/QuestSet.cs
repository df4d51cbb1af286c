/*
 * Tracks the level of nine quest entries under the UI's "quest/scroll" object and stores each
 * level as an int. Init, Load and Save all loop over QuestItems, so Assign must fill it first.
 */
using UnityEngine;

public class QuestSet : ObscuredPrefsStorage
{
    public Transform
    ScrollRoot;

    public Quest[] QuestItems;

    public override void Init()
    {
        for (int i = 0; i < QuestItems.Length; i++)
        {
            QuestItems[i].Init();
        }
    }
    public override void Assign()
    {
        ScrollRoot = UIManager.Instance.transform.Find("quest").Find("scroll");
        // The count is fixed at nine, so the scroll root needs at least nine children.
        QuestItems = new Quest[9];
        for (int i = 0; i < QuestItems.Length; i++)
        {
            QuestItems[i] = ScrollRoot.GetChild(i).GetComponent<Quest>();
        }
    }
    public override void Load()
    {
        for (int i = 0; i < QuestItems.Length; i++)
        {
            // Key for index 3 is "questLevel3"; a missing key loads level 0.
            QuestItems[i].currentLevel = LoadInt("questLevel" + i, 0);
        }
    }
    public override void Save()
    {
        for (int i = 0; i < QuestItems.Length; i++)
        {
            SaveInt("questLevel" + i, QuestItems[i].currentLevel);
        }
    }
}
