/*
 * Holds a title's serial id, name and comment, and nests an enum that names sixteen title kinds.
 */
using SQLite4Unity3d;

public class TitleEntity
{
	public TitleEntity()
	{
	}
	public int SerialId { get; set; }

	public string Name { get; set; }

	public string Comment { get; set; }

	/// <summary>
	/// Members take the values 0 through 15 in declaration order, so inserting or reordering them
	/// changes their numbers.
	/// </summary>
	public enum CollectionName
	{
		Collection50,
		Collection80,
		Collection100,
		TeamPowerB,
		TeamPowerA,
		TeamPowerS,
		Share,
		Draft1,
		FirstSummerVictory,
		SecondSummerVictory,
		ThirdSummerVictory,
		FirstSpringVictory,
		SecondSpringVictory,
		SpringAndSummerConsecutive,
		SecondTimesConsecutive,
		ThirdTimeConsecutive,
	}
}
