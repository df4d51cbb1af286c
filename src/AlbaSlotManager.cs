/*
 * Finds 18 worker slots under a fixed UI path, saves and loads each slot's state under indexed
 * prefs keys, and orders their objects by stored sprite order. Assign must run first because it
 * fills Albas; Init then reorders the slots.
 */
using UnityEngine;

public class AlbaSlotManager : ObscuredPrefsStorage
{
	Transform albaParent;
	public Alba[] Albas;
	public int TotalLevel = 0;
	public readonly int SlotCount = 18;	// 아르바이트 개수

	public override void Init()
	{
		for(int iNum = 0; iNum < SlotCount; iNum++)
			Albas[iNum].Init();
		
		// Slots are handled from the highest sprite order down (17, then 16, ...), and each is
		// moved to the sibling index equal to its order.
		for(int i = 0; i < SlotCount; i++)
		{
			for(int j = 0; j < SlotCount; j++)
			{
				if(Albas[j].spriteOrder == SlotCount - i - 1)
					Albas[j].transform.SetSiblingIndex(Albas[j].spriteOrder);
			}
		}
	}

	public override void Assign()
	{
		albaParent = UIManager.Instance.transform.Find("sceneMain").Find("gameScreenParent").Find("albaParent");
		
		Albas = new Alba[SlotCount];
		// Needs at least 18 children under albaParent; slot i is child i and is renamed to its
		// index.
		for(int i = 0; i < SlotCount; i++)
		{
			Albas[i] = albaParent.GetChild(i).GetComponent<Alba>();
			Albas[i].gameObject.name = "" + i;
		}
	}

	public override void Save()
	{
		for(var i = 0; i < SlotCount; i++)
		{
			// Keys carry the slot index, such as "albaLevel3", and must match the keys read in
			// Load.
			SaveInt("albaLevel" + i, (int)Albas[i].level);
			SaveFloat("albaPosX" + i, Albas[i].currentPosition.x);
			SaveFloat("albaPosY" + i, Albas[i].currentPosition.y);
			SaveBool("albaIsHide" + i, Albas[i].isHide);
			SaveInt("albaSpriteOrder" + i, Albas[i].spriteOrder);
		}
	}

	public override void Load()
	{
		TotalLevel = 0;
		for(var i = 0; i < SlotCount; i++)
		{
			// With no saved value, only slot 0 starts at level 0; every other slot defaults to -1.
			if(i == 0)
				Albas[i].level = LoadInt("albaLevel" + i, 0);
			else
				Albas[i].level = LoadInt("albaLevel" + i, -1);
			Albas[i].currentPosition.x = LoadFloat("albaPosX" + i, 0f);
			Albas[i].currentPosition.y = LoadFloat("albaPosY" + i, 0f);
			Albas[i].isHide = LoadBool("albaIsHide" + i, false);       
			Albas[i].spriteOrder = LoadInt("albaSpriteOrder" + i, i);
		}
		// Only positive levels are added, so levels 2, 0 and -1 give a TotalLevel of 2.
		for(int i = 0; i < SlotCount; i++)
		{
			if((int)Albas[i].level > 0)
				TotalLevel += (int)Albas[i].level;
		}
	}
}
