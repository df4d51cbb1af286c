/*
 * Saves and restores the bank menu's state: each of five Bank flags plus deposit, interest rate
 * and entry count, under fixed keys. Assign must run first, since Init, Load and Save index the
 * BankButtons array it fills.
 */
using UnityEngine.UI;
using UnityEngine;

public class BankStateController : ObscuredPrefsStorage
{
    public Bank[] BankButtons;

    public CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble TotalDeposit;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble InterestRate;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt EnterBankCount;

    private Transform bankParent;

    public readonly int BankCount = 5;

    public override void Save()
    {
        for (int i = 0; i < BankCount; i++) SaveBool("bankButton" + i, BankButtons[i].trueCheck);

        SaveDouble("totalDeposit", TotalDeposit);
        SaveDouble("interestRate", InterestRate);
        SaveInt("enterBankCount", EnterBankCount);
    }

    public override void Assign()
    {
        bankParent = UIManager.Instance.transform.Find("sceneTown").Find("menuParent").Find("5_bank");
        BankButtons = new Bank[BankCount];

        // Child i becomes button i and pairs with key "bankButton" + i, so reordering the children
        // remaps the saved flags.
        for (int i = 0; i < BankCount; i++) BankButtons[i] = bankParent.GetChild(i).GetComponent<Bank>();
    }

    public override void Init()
    {
        for (int i = 0; i < BankCount; i++) BankButtons[i].Init(i);
    }

    public override void Load()
    {
        // Absent keys give false and zero, so a first launch starts empty.
        for (int i = 0; i < BankCount; i++) BankButtons[i].trueCheck = LoadBool("bankButton" + i, false);

        this.TotalDeposit = LoadDouble("totalDeposit", 0d);
        this.InterestRate = LoadDouble("interestRate", 0d);
        this.EnterBankCount = LoadInt("enterBankCount", 0);
    }
}
