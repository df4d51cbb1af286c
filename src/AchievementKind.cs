/// <summary>
/// Lists seven achievement kinds, numbered from zero by position.
/// </summary>
public enum AchievementKind
{
    cash, miniGame_buttonPress, martialTest, miniGame_buttonPress2, multi_win, multi_lose, ssah_buttonPress
}
