/*
 * Describes one training with an id, a name and an integer level. It holds a double amount for
 * each of nine abilities and an int degree for each.
 */
using SQLite4Unity3d;

public class TrainingEntity
{
	public TrainingEntity()
	{
	}
	public int SerialId { get; set; }

	public int TrainingId { get; set; }

	public string Name { get; set; }

	public int TrainingLevel { get; set; }

	public double Meet { get; set; }

	public double Power { get; set; }

	public double Run { get; set; }

	public double Throw { get; set; }

	/// <summary>
	/// Defence and Controll are spelled differently from Defensive and Control in the other
	/// entities, so anything matching by property name must use these spellings.
	/// </summary>
	public double Defence { get; set; }

	public double Speed { get; set; }

	public double Controll { get; set; }

	public double Stamina { get; set; }

	/// <summary>
	/// A single breaking-ball value stands here for Slider, Curve, Fork, Sinker and Shoot, which
	/// MyTeamEntity keeps separately.
	/// </summary>
	public double BreakingBall { get; set; }

	public int MeetDegree { get; set; }

	public int PowerDegree { get; set; }

	public int RunDegree { get; set; }

	public int ThrowDegree { get; set; }

	public int DefenceDegree { get; set; }

	public int SpeedDegree { get; set; }

	public int ControllDegree { get; set; }

	public int StaminaDegree { get; set; }

	public int BreakingBallDegree { get; set; }

}
