/*
 * Saves, restores and totals per-country tax data through obscured preferences. Assign must run
 * first: it fills the 100-slot country array that Load, Save and both totals index. Load restores
 * each country's state and tax plus uncollected cash, then recomputes the totals;
 * GetCashFromCountry hands that cash to DataMgr.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class CountryTaxTracker : ObscuredPrefsStorage
{
    Transform countryParent;
    public Country[] countries;
    public int ownedCountryCount ;
    public readonly int CountryCount = 100;

    public ObscuredDouble TotalTax = 0;
    public ObscuredDouble PendingCash = 0;
    public ObscuredDouble TaxRate = 0.0001;

    public override void Load()
    {

        // The "totalTax" key holds uncollected cash, not TotalTax, which is rebuilt from the
        // countries below.
        PendingCash = LoadDouble("totalTax", 0);

        for (int i = 0; i < CountryCount; i++)
        {
            
            // Keys carry the index, e.g. "countryState7", so they match Save's keys.
            countries[i].state = LoadInt("countryState" + i, 0);
            
            countries[i].currentTax = LoadDouble("countryCurrentTax" + i, 0);
        }

        SetTotalTax();
        SetTotalCountryNum();

    }

    public override void Save()
    {
        SaveDouble("totalTax", PendingCash);

        for (int i = 0; i < CountryCount; i++)
        {
            SaveInt("countryState" + i, countries[i].state);

            SaveDouble("countryCurrentTax" + i, countries[i].currentTax);
        }

    }

    public override void Init()
    {
     
    }
    public override void Assign()
    {
        countryParent = UIManager.Instance.transform.
            Find("sceneMain").
            Find("menuParent").
            Find("country").
            Find("scroll");

        countries = new Country[CountryCount];

        for (int i = 0; i < CountryCount; i++)
        {
           // Child 0 is skipped, so country i is child i+1 and the scroll needs at least 101
           // children.
           countries[i] = countryParent.GetChild(i+1).GetComponent<Country>();
        }
    }

    public void GetCashFromCountry()
    {
        DataMgr.Instance.AddCash(PendingCash);

        // Zeroing after granting stops the same cash being added twice.
        PendingCash = 0;
    }

    public void SetTotalTax()
    {
        TotalTax = 0;

        for (int i = 0; i < CountryCount; i++)
        {
            if (countries[i] != null)
            {
                // Only state 1 counts as owned, so only those countries add tax.
                if (countries[i].state == 1)
                {
                    TotalTax += countries[i].currentTax;
                }  
            }
        }
    }

    public void SetTotalCountryNum()
    {
        for (int i = 0; i < CountryCount; i++)
        {
            if (countries[i] != null)
            {
                if (countries[i].state == 1)
                {
                    ownedCountryCount++;
                }
            }
        }
    }
}
