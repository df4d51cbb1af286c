/// <summary>
/// Saves and restores a Beggar character's level, position, and each skill's level and cooldown
/// start time as keyed entries, using the base class's typed save and load helpers. Assign must run
/// before Init, Save or Load, because it finds the Beggar component under the UI scene hierarchy
/// and allocates both arrays to SkillCount entries. Skill keys end in the skill index, giving
/// "skillLevel0" and "skillLevel1".
/// </summary>
public class BeggarPersistence : ObscuredPrefsStorage
{
	public Beggar Character;

	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[] SkillLevels;

	public System.DateTime[] SkillCoolTimes;

	public readonly int SkillCount = 2;

	public override void Init()
	{
		Character.Init();
	}

	public override void Save()
	{
		SaveInt("beggarLevel", Character.level);
		SaveFloat("beggarPosX", Character.currentPosition.x);
		SaveFloat("beggarPosY", Character.currentPosition.y);
		for (int i = 0; i < SkillCount; i++)
		{
			SaveInt("skillLevel" + i, SkillLevels[i]);
			SaveString("skillStartCoolTime" + i, SkillCoolTimes[i].ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
		}
	}

	public override void Load()
	{
		Character.level = LoadInt("beggarLevel", 1);
		Character.currentPosition.x = LoadFloat("beggarPosX", 0f);
		Character.currentPosition.y = LoadFloat("beggarPosY", -100f);
		for (int i = 0; i < SkillCount; i++)
		{
			SkillLevels[i] = LoadInt("skillLevel" + i, 0);
			// When no time is stored, the default is 1800 seconds before the current unbiased
			// time, so a fresh save treats each skill's cooldown as having started half an hour
			// ago.
			SkillCoolTimes[i] = System.DateTime.Parse(
				LoadString("skillStartCoolTime" + i, UnbiasedTime.Instance.Now().AddSeconds(-1800d).ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)),
				System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR"));
		}
	}

	public override void Assign()
	{
		Character = UIManager.Instance.transform.Find("sceneMain").Find("gameScreenParent").Find("beggar").GetComponent<Beggar>();
		SkillLevels = new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[SkillCount];
		SkillCoolTimes = new System.DateTime[SkillCount];
	}
}
