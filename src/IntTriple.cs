/*
 * Bundles three integers in one mutable value type; a default instance has all three at zero.
 */
using UnityEngine;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Linq.Expressions;

public struct IntTriple
{
    public int FirstValue;
    public int SecondValue;
    public int ThirdValue;
}
