/// <summary>
/// Persists one flag under the key "isSoldOut" through the base store's save and load calls,
/// defaulting to false.
/// </summary>
public class SettingsStore : ObscuredPrefsStorage
{
	public bool IsEnabled;

	public override void Assign()
	{
	}

	public override void Save()
	{
		SaveBool("isSoldOut", IsEnabled);
	}

	public override void Init()
	{
	}

	public override void Load()
	{
		IsEnabled = LoadBool("isSoldOut", false);
	}
}
