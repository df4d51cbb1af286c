/*
 * Keeps two upgrade levels and two rates in obscured fields; Save and Load persist only the
 * levels, so the rates start from Init's zeros.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class SaveData : ObscuredPrefsStorage
{
    public ObscuredInt CashPerTabLevel;
    public ObscuredInt CashPerSecondsLevel;
    /// <summary>
    /// Neither rate has a save key, so values set at runtime are lost across reloads.
    /// </summary>
    public ObscuredDouble CurrentRate;
    public ObscuredDouble TargetRate;

    public override void Assign()
    {
    }

    public override void Init()
    {
        CurrentRate = 0.0;
        TargetRate = 0.0;
    }

    public SaveData()
    {
    }

    public override void Save()
    {
        SaveInt("cashPerTabLevel", CashPerTabLevel);
        SaveInt("cashPerSecondsLevel", CashPerSecondsLevel);
    }

    public override void Load()
    {
        // A missing key loads as level 0.
        CashPerTabLevel = (ObscuredInt)LoadInt("cashPerTabLevel", 0);
        CashPerSecondsLevel = (ObscuredInt)LoadInt("cashPerSecondsLevel", 0);
    }
}
