/// <summary>
/// Has a single value, skill1, which is zero here, unlike SkillIndex.skill1.
/// </summary>
public enum SkillSlot
{
    skill1
}
