/*
 * Holds one currency symbol per language; only the English entry has a leading space.
 */
using UnityEngine;

public class CurrencyUnits
{
    public CurrencyUnits() { }

    public static readonly string[] CurrencySymbols = new string[] { "원", "円", "元", " $" };
}
