/*
 * Holds a skill id and a member id alongside a serial id.
 */
using SQLite4Unity3d;

public class MemberSkill2Entity
{
	public MemberSkill2Entity()
	{
	}
	public int SerialId { get; set; }

	public int SkillId { get; set; }

	public int MemberId { get; set; }

}
