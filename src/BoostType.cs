/// <summary>
/// Names two boost kinds: boostCashPerTab is zero, boostCashPerSeconds is one.
/// </summary>
public enum BoostType
{
    boostCashPerTab, boostCashPerSeconds
}
