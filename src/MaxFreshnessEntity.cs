using UnityEngine;

/// <summary>
/// 部室最大値テーブル
/// </summary>
public class MaxFreshnessEntity
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public MaxFreshnessEntity () {
	}

	/// <summary>
	/// 通し番号
	/// </summary>
	public int SerialId { get; set; }

	/// <summary>
	/// 汚れ満タン値
	/// </summary>
	public int MaxFreshness { get; set; }
}
