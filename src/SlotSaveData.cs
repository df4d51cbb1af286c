/*
 * Keeps five obscured integers, read and written under keys "dollArr0" to "dollArr4" through the
 * base class's LoadInt and SaveInt.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class SlotSaveData : ObscuredPrefsStorage {
	public ObscuredInt[] Values;

	public bool IsEnabled;

	public readonly int SlotCount = 5;

	public SlotSaveData () {}

	/// <summary>
	/// Assign must run first, or Values is null and indexing throws; missing keys load as 0.
	/// </summary>
	public override void Load () {
		for (int i = 0; (i < SlotCount); i++) {
			Values [i] = ((ObscuredInt)LoadInt (("dollArr" + i), 0));
		}
	}

	public override void Assign () {
		Values = (new ObscuredInt[SlotCount]);
	}

	public override void Init () {}

	public override void Save () {
		for (int i = 0; (i < SlotCount); i++) {
			SaveInt (("dollArr" + i), ((int)Values [i]));
		}
	}
}
