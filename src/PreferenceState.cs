/*
 * Stores four farm plant slots as integer prefs keyed by field name plus slot index. Assign
 * locates the slots and must run before Load, Init or Save, which all index the array it fills.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class PreferenceState : ObscuredPrefsStorage
{
    public Plants[] Slots;
    public int SlotCount;
    public Transform SlotRoot;
    public override void Assign()
	{
		SlotCount = 4;
		SlotRoot = UIManager.Instance.transform.Find("sceneTown").Find("menuParent").Find("16_farm").Find("farmParent").GetComponent<Transform>();
		Slots = new Plants[SlotCount];
		for (int i = 0; i < SlotCount; i++)
		{
			// Each slot comes from a child named "plants" plus its index, so "plants0" to
			// "plants3".
			Slots[i] = SlotRoot.transform.Find("plants" + i).GetComponent<Plants>();
		}
	}
    public override void Load()
	{
		for (int i = 0; i < SlotCount; i++)
		{
			Slots[i].openState = LoadInt("openPlants" + i, 0);
			Slots[i].currentTime = LoadInt("currentTime" + i, 0);
			// A stored time above 7 is clamped, so a saved 9 loads as 7.
			if (Slots[i].currentTime > 7)
			{
				Slots[i].currentTime = 7;
			}
			// With no saved key, PrevTime falls back to the already clamped currentTime.
			Slots[i].PrevTime = LoadInt("PrevTime" + i, Slots[i].currentTime);
		}
	}
    public override void Init()
	{
		for (int i = 0; i < SlotCount; i++)
		{
			Slots[i].Init(i);
		}
	}
    public override void Save()
	{
		for (int i = 0; i < SlotCount; i++)
		{
			SaveInt("openPlants" + i, Slots[i].openState);
			SaveInt("currentTime" + i, Slots[i].currentTime);
			SaveInt("PrevTime" + i, Slots[i].currentTime);
		}
	}
}
