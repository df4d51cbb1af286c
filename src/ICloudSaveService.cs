/// <summary>
/// Five parameterless void operations; none takes input or returns a result.
/// </summary>
public interface ICloudSaveService
{
	void CallCloud();
	void Save();
	void Load();
	void Remove();
	void ShowUI();
}
