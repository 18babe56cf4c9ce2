/*
 * Holds a tip's title and comment text with an integer unlock round.
 */
using SQLite4Unity3d;

public class TipsEntity
{
	public TipsEntity()
	{
	}
	public int TipsId { get; set; }

	public string Title { get; set; }

	public string Comment { get; set; }

	public int UnlockRound { get; set; }

}
