/// <summary>
/// Holds one member, skill0, which is 0 and so also the enum's default.
/// </summary>
public enum SkillSlot2
{
	skill0 = 0,
}
