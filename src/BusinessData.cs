/// <summary>
/// Groups one business's name, level, income figures, count, cost, duration and tier.
/// </summary>
public struct BusinessData
{
	public string Name;
	public int Level;
	public double Income;
	public double Multiplier;
	public double Bonus;
	public int Count;
	public int Cost;
	public int Duration;
	public int Tier;
}
