/*
 * Holds seven ascending price values from 1e+12 to 1e+19, skipping 1e+13.
 */
using UnityEngine;

public class PriceTierData
{
    public PriceTierData() { }
    public static readonly double[] HighTierPrices = new double[]
    { 1e+12, 1e+14, 1e+15, 1e+16, 1e+17, 1e+18, 1e+19 };
}
