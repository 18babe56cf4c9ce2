/// <summary>
/// 抽選確率テーブル
/// </summary>
public class LotteryEntity
{
	/// <summary>
	/// Nの確率（％）
	/// </summary>
	public int N { get; set; }

	/// <summary>
	/// Rの確率（％）
	/// </summary>
	public int R { get; set; }

	/// <summary>
	/// SRの確率（％）
	/// </summary>
	public int SR { get; set; }

	/// <summary>
	/// SSRの確率（％）
	/// </summary>
	public int SSR { get; set; }

	/// <summary>
	/// URの確率（％）
	/// </summary>
	public int UR { get; set; }
}
