/*
 * Holds a single integer price alongside a price id.
 */
using SQLite4Unity3d;

public class PriceEntity
{
	public PriceEntity()
	{
	}
	public int PriceId { get; set; }

	public int Price { get; set; }

}
