using UnityEngine;
using Mono.Data.Sqlite;

/// <summary>
/// 部室備品テーブル
/// </summary>
public class ClubroomItemEntity
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public ClubroomItemEntity () {
	}

	/// <summary>
	/// 部室番号
	/// </summary>
	public int ItemId { get; set; }

	/// <summary>
	/// 画像
	/// </summary>
	public string SpriteName { get; set; }

	/// <summary>
	/// 画像幅（px）
	/// </summary>
	public int Width { get; set; }

	/// <summary>
	/// 画像高さ（px） 
	/// </summary>
	public int Height { get; set; }

	/// <summary>
	/// se名
	/// </summary>
	public string SeName { get; set; }

	/// <summary>
	/// 出現確率（％）
	/// </summary>
	public double PopupRate { get; set; }

	/// <summary>
	/// 出現間隔（ターン）
	/// </summary>
	public int PopupInterval { get; set; }

	/// <summary>
	/// 表示時間（秒）
	/// </summary>
	public double AliveTime { get; set; }

	/// <summary>
	/// 獲得ポイント
	/// </summary>
	public int Point { get; set; }

	/// <summary>
	/// 汚れ　満タン時増減値
	/// </summary>
	public int Freshness { get; set; }

	/// <summary>
	/// 設備　満タン時増減値
	/// </summary>
	public int Facility { get; set; }
	
}
