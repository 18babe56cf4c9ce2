/// <summary>
/// 限界突破ポイントテーブル（1行が1能力）
/// </summary>
public class LimitBreakPointEntity
{
	/// <summary>
	/// 1段階目のポイント
	/// </summary>
	public int First { get; set; }

	/// <summary>
	/// 2段階目のポイント
	/// </summary>
	public int Second { get; set; }

	/// <summary>
	/// 3段階目のポイント
	/// </summary>
	public int Third { get; set; }

	/// <summary>
	/// 4段階目のポイント
	/// </summary>
	public int Fourth { get; set; }
}
