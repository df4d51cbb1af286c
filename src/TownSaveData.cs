/*
 * Keeps the town's progress: day and time counters, cafe and gym counts, the belt, lock and done
 * flags for each menu, the park best score and a farm flag. These are read and written under
 * string keys through the inherited LoadInt/LoadBool/LoadFloat and SaveInt/SaveBool/SaveFloat
 * helpers. Each lifecycle call is then passed on, in a fixed order, to eight sub-stores. Assign
 * must run before Load or Save, because it creates the two flag arrays they index. Init touches
 * only the sub-stores.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class TownSaveData : ObscuredPrefsStorage
{
	public ObscuredInt TownTotalDay;
	public ObscuredInt TownCurrentDay;
	public ObscuredInt TownCurrentTime;
	public ObscuredInt CafeRepeatNum;
	public ObscuredInt MartialGymAttendNum;
	public ObscuredInt MartialBelt;
	public bool[] IsMenuLocked;
	public bool[] IsMenuDone;
	public ObscuredFloat ParkGameBestScore;
	public bool FirstInFarm;
	public readonly int MenuCount = 23;
	/// <summary>
	/// Menu indexes from 3 up to, but not including, this value are unlocked on every load.
	/// </summary>
	private readonly int DefaultUnlockedMenuEnd = 9;
	public DonateManager Shop = new DonateManager();
	public SettingsStore Farm = new SettingsStore();
	public BeggarCompanyState Cafe = new BeggarCompanyState();
	public BankStateController Gym = new BankStateController();
	public HighScoreData Belt = new HighScoreData();
	public SleepStateStore TownMenu = new SleepStateStore();
	public ClothSaveController MiniGame = new ClothSaveController();
	public PreferenceState Preference = new PreferenceState();
	public TownSaveData()
	{
	}
	private void LoadTown()
	{
		TownTotalDay = LoadInt("townTotalDay", 1);
		TownCurrentDay = LoadInt("townCurrentDay", 0);
		// These defaults apply when a key is missing, so a new save starts on total day 1 at time
		// 8.
		TownCurrentTime = LoadInt("townCurrentTime", 8);
		CafeRepeatNum = LoadInt("cafeRepeatNum", 0);
		MartialGymAttendNum = LoadInt("martialGymAttendNum", 0);
		MartialBelt = LoadInt("martialBelt", 0);
		// Clamps an oversized stored count. A saved 14 becomes 10, while values of 10 or less,
		// including negatives, are kept.
		if ((int)CafeRepeatNum > 10)
		{
			CafeRepeatNum = 10;
		}
		// Indexes 0 to 2 are never loaded or saved, so they keep whatever the array already holds.
		for (int i = 3; i < IsMenuLocked.Length; i++)
		{
			IsMenuLocked[i] = LoadBool("isMenuLockArr" + i, true);
		}
		// This runs after the stored locks are read, so it overrides them. For example, a stored
		// true under key "isMenuLockArr5" is replaced with false.
		for (int j = 3; j < DefaultUnlockedMenuEnd; j++)
		{
			IsMenuLocked[j] = false;
		}
		for (int k = 3; k < IsMenuDone.Length; k++)
		{
			IsMenuDone[k] = LoadBool("isMenuDoneArr" + k, false);
		}
		ParkGameBestScore = LoadFloat("parkGameBestScore", 0f);
		FirstInFarm = LoadBool("firstInFarm", false);
	}
	private void AssignTown()
	{
		IsMenuLocked = new bool[MenuCount];
		IsMenuDone = new bool[MenuCount];
	}
	public override void Save()
	{
		// The town's own keys, and the sky call at the end of SaveTown, come before any sub-store
		// saves.
		SaveTown();
		Shop.Save();
		Farm.Save();
		Cafe.Save();
		Gym.Save();
		Belt.Save();
		TownMenu.Save();
		MiniGame.Save();
		Preference.Save();
	}
	public override void Load()
	{
		LoadTown();
		Shop.Load();
		Farm.Load();
		Cafe.Load();
		Gym.Load();
		Belt.Load();
		TownMenu.Load();
		MiniGame.Load();
		Preference.Load();
	}
	public override void Assign()
	{
		AssignTown();
		Shop.Assign();
		Farm.Assign();
		Cafe.Assign();
		Gym.Assign();
		Belt.Assign();
		TownMenu.Assign();
		MiniGame.Assign();
		Preference.Assign();
	}
	public override void Init()
	{
		Shop.Init();
		Farm.Init();
		Cafe.Init();
		Gym.Init();
		Belt.Init();
		TownMenu.Init();
		MiniGame.Init();
		Preference.Init();
	}
	private void SaveTown()
	{
		SaveInt("townTotalDay", TownTotalDay);
		SaveInt("townCurrentDay", TownCurrentDay);
		SaveInt("townCurrentTime", TownCurrentTime);
		SaveInt("cafeRepeatNum", CafeRepeatNum);
		SaveInt("martialGymAttendNum", MartialGymAttendNum);
		SaveInt("martialBelt", MartialBelt);
		for (int i = 3; i < IsMenuLocked.Length; i++)
		{
			SaveBool("isMenuLockArr" + i, IsMenuLocked[i]);
		}
		for (int j = 3; j < IsMenuDone.Length; j++)
		{
			SaveBool("isMenuDoneArr" + j, IsMenuDone[j]);
		}
		SaveFloat("parkGameBestScore", ParkGameBestScore);
		SaveBool("firstInFarm", FirstInFarm);
		// The sky call is skipped when no sky instance exists, so saving still works outside the
		// town scene.
		if (SceneTown_Sky.Instance != null)
		{
			SceneTown_Sky.Instance.RainOnTime();
		}
	}
}
