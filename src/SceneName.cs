/// <summary>
/// Five scene names numbered 0 to 4, with Lobby as the default.
/// </summary>
public enum SceneName
{
	Lobby,
	Ssah,
	SsahSingle,
	Tab,
	InGame,
}
