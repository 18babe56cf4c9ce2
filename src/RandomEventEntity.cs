/*
 * Describes one random event with a group id, an integer happen percentage, a name, an integer
 * point value, an int Fresh value and a comment.
 */
using SQLite4Unity3d;

public class RandomEventEntity
{
	public RandomEventEntity()
	{
	}
	public int SerialId { get; set; }

	public int GroupId { get; set; }

	public int HappenPercentage { get; set; }

	public string Name { get; set; }

	public int Point { get; set; }

	/// <summary>
	/// These thirteen doubles, Meet through Shoot, use the same names as the ability properties of
	/// MyTeamEntity.
	/// </summary>
	public double Meet { get; set; }

	public double Power { get; set; }

	public double Run { get; set; }

	public double Throw { get; set; }

	public double Defensive { get; set; }

	public double Speed { get; set; }

	public double Control { get; set; }

	public double Stamina { get; set; }

	public double Slider { get; set; }

	public double Curve { get; set; }

	public double Fork { get; set; }

	public double Sinker { get; set; }

	public double Shoot { get; set; }

	public int Fresh { get; set; }

	public string Comment { get; set; }

}
