using UnityEngine;
using Mono.Data.Sqlite;

/// <summary>
/// コーチスキルテーブル
/// </summary>
public class CoachSkillEntity
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public CoachSkillEntity () {
	}

	/// <summary>
	/// スキル番号
	/// </summary>
	public int SkillId { get; set; }

	/// <summary>
	/// スキル名
	/// </summary>
	public string Name { get; set; }

	/// <summary>
	/// 発動率
	/// </summary>
	public int TriggerPercentage { get; set; }

	/// <summary>
	/// 上位能力
	/// </summary>
	public int TopGroup { get; set; }

	/// <summary>
	/// 中位能力
	/// </summary>
	public int MiddleGroup { get; set; }

	/// <summary>
	/// 下位能力
	/// </summary>
	public int LastGroup { get; set; }

	/// <summary>
	/// 成長速度
	/// </summary>
	public int GrowthSpeed { get; set; }

	/// <summary>
	/// 基礎調子
	/// </summary>
	public int RotRate { get; set; }

	/// <summary>
	/// 隠し調子
	/// </summary>
	public int LuckPoint { get; set; }

	/// <summary>
	/// ミート
	/// </summary>
	public int Meet { get; set; }

	/// <summary>
	/// パワー
	/// </summary>
	public int Power { get; set; }

	/// <summary>
	/// 走力
	/// </summary>
	public int Run { get; set; }

	/// <summary>
	/// 送球
	/// </summary>
	public int Throw { get; set; }

	/// <summary>
	/// 守備
	/// </summary>
	public int Defensive { get; set; }

	/// <summary>
	/// 球速
	/// </summary>
	public int Speed { get; set; }

	/// <summary>
	/// 制球
	/// </summary>
	public int Control { get; set; }

	/// <summary>
	/// スタミナ
	/// </summary>
	public int Stamina { get; set; }

	/// <summary>
	/// スライダー
	/// </summary>
	public int Slider { get; set; }

	/// <summary>
	/// カーブ
	/// </summary>
	public int Curve { get; set; }

	/// <summary>
	/// フォーク
	/// </summary>
	public int Fork { get; set; }

	/// <summary>
	/// シンカー
	/// </summary>
	public int Sinker { get; set; }

	/// <summary>
	/// シュート
	/// </summary>
	public int Shoot { get; set; }

    /// <summary>
    /// 備考
    /// </summary>
    public string Comment { get;set; }
}
