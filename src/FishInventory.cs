/// <summary>
/// Tracks how many of each of ten fish species the player holds, plus a count of food made, and
/// stores each value under its own key through the base SaveInt and LoadInt. Positions 0–9 tie
/// FishNames, the AddFish array and the Get/SetFishCount cases to the same species. Making food
/// bumps the food count and then, if every species meets the recipe, deducts the recipe amounts and
/// saves. AddFish and a successful deduction save at once, while SetFishCount changes memory only.
/// </summary>
public class FishInventory : ObscuredPrefsStorage
{
	public int RedFishCount;
	public int YellowFishCount;
	public int CommonMolaCount;
	public int CrabCount;
	public int JellyFishCount;
	public int HippocampusCount;
	public int OctopusCount;
	public int BluemarlinCount;
	public int SharkCount;
	public int WhaleCount;
	public int MadeFoodCount;
	/// <summary>
	/// Set only in Load, from FishNames.Length, so it is 10 after loading.
	/// </summary>
	public int FishKindTotal;
	public override void Save()
	{
		// Keys come from FishNames by position, so reordering that array makes each field read a
		// different stored value.
		SaveInt(FishNames[0], RedFishCount);
		SaveInt(FishNames[1], YellowFishCount);
		SaveInt(FishNames[2], CommonMolaCount);
		SaveInt(FishNames[3], CrabCount);
		SaveInt(FishNames[4], JellyFishCount);
		SaveInt(FishNames[5], HippocampusCount);
		SaveInt(FishNames[6], OctopusCount);
		SaveInt(FishNames[7], BluemarlinCount);
		SaveInt(FishNames[8], SharkCount);
		SaveInt(FishNames[9], WhaleCount);
		SaveInt("MadeFoodCount", MadeFoodCount);
	}
	public readonly string[] FishNames = new string[] { "RedFish", "YellowFish", "CommonMola", "Crab", "JellyFish", "Hippocampus", "Octopus", "Bluemarlin", "Shark", "Whale" };
	/// <summary>
	/// MadeFoodCount rises on every call; the deduction and save happen only when CheckOfAllHave
	/// passes.
	/// </summary>
	public void MakingFood()
	{
		MadeFoodCount++;
		SubstractFish();
	}
	public bool CheckOfAllHave()
	{
		// Recipe amounts per species; SubstractFish deducts these same numbers.
		if (RedFishCount >= 30 && YellowFishCount >= 15 && CommonMolaCount >= 10 && CrabCount >= 10 && JellyFishCount >= 5 && HippocampusCount >= 5 && OctopusCount >= 5 && BluemarlinCount >= 3 && SharkCount >= 3 && WhaleCount >= 3)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// fishCounts needs at least ten entries in FishNames order; for example, {2,0,0,0,0,0,0,0,0,1}
	/// adds 2 RedFish and 1 Whale.
	/// </summary>
	public void AddFish(int[] fishCounts)
	{
		RedFishCount += fishCounts[0];
		YellowFishCount += fishCounts[1];
		CommonMolaCount += fishCounts[2];
		CrabCount += fishCounts[3];
		JellyFishCount += fishCounts[4];
		HippocampusCount += fishCounts[5];
		OctopusCount += fishCounts[6];
		BluemarlinCount += fishCounts[7];
		SharkCount += fishCounts[8];
		WhaleCount += fishCounts[9];
		Save();
	}
	public override void Load()
	{
		// Keys with no stored value load as 0.
		RedFishCount = LoadInt(FishNames[0], 0);
		YellowFishCount = LoadInt(FishNames[1], 0);
		CommonMolaCount = LoadInt(FishNames[2], 0);
		CrabCount = LoadInt(FishNames[3], 0);
		JellyFishCount = LoadInt(FishNames[4], 0);
		HippocampusCount = LoadInt(FishNames[5], 0);
		OctopusCount = LoadInt(FishNames[6], 0);
		BluemarlinCount = LoadInt(FishNames[7], 0);
		SharkCount = LoadInt(FishNames[8], 0);
		WhaleCount = LoadInt(FishNames[9], 0);
		MadeFoodCount = LoadInt("MadeFoodCount", 0);
		FishKindTotal = FishNames.Length;
	}
	public override void Assign()
	{
	}
	/// <summary>
	/// Indices outside 0–9 change nothing, and nothing is saved here.
	/// </summary>
	public void SetFishCount(int fishIndex, int count)
	{
		switch (fishIndex)
		{
		case 0:
			RedFishCount = count;
			break;
		case 1:
			YellowFishCount = count;
			break;
		case 2:
			CommonMolaCount = count;
			break;
		case 3:
			CrabCount = count;
			break;
		case 4:
			JellyFishCount = count;
			break;
		case 5:
			HippocampusCount = count;
			break;
		case 6:
			OctopusCount = count;
			break;
		case 7:
			BluemarlinCount = count;
			break;
		case 8:
			SharkCount = count;
			break;
		case 9:
			WhaleCount = count;
			break;
		}
	}
	public void SubstractFish()
	{
		// Each count is at least its deduction here, so 30 RedFish becomes 0 and no count drops
		// below zero.
		if (!CheckOfAllHave())
		{
			return;
		}
		RedFishCount -= 30;
		YellowFishCount -= 15;
		CommonMolaCount -= 10;
		CrabCount -= 10;
		JellyFishCount -= 5;
		HippocampusCount -= 5;
		OctopusCount -= 5;
		BluemarlinCount -= 3;
		SharkCount -= 3;
		WhaleCount -= 3;
		Save();
	}
	public int GetFishCount(int fishIndex)
	{
		switch (fishIndex)
		{
		case 0:
			return RedFishCount;
		case 1:
			return YellowFishCount;
		case 2:
			return CommonMolaCount;
		case 3:
			return CrabCount;
		case 4:
			return JellyFishCount;
		case 5:
			return HippocampusCount;
		case 6:
			return OctopusCount;
		case 7:
			return BluemarlinCount;
		case 8:
			return SharkCount;
		case 9:
			return WhaleCount;
		// Any other index reads as 0.
		default:
			return 0;
		}
	}
	public override void Init()
	{
	}
}
