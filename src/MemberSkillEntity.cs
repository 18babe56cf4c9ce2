/*
 * Holds one skill's name, its integer trigger percentage, and integer minimum and maximum bounds
 * for random attack and defense numbers.
 */
using SQLite4Unity3d;

public class MemberSkillEntity
{
	public MemberSkillEntity()
	{
	}
	public int SkillId { get; set; }

	public string Name { get; set; }

	public int TriggerPercentage { get; set; }

	public int RandomNumAttackMin { get; set; }

	public int RandomNumAttackMax { get; set; }

	public int RandomNumDefenseMin { get; set; }

	public int RandomNumDefenseMax { get; set; }

}
