/*
 * Serializable pair of a receipt string and its signiture string.
 */
using System;

[Serializable]
public class IAPReceipt {
    public string receipt;
    public string signiture;
}
