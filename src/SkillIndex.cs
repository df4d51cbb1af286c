/// <summary>
/// Indexes two skills: skill0 is zero and skill1 is one.
/// </summary>
public enum SkillIndex
{
    skill0, skill1
}
