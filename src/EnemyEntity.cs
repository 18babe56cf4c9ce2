using UnityEngine;
using Mono.Data.Sqlite;

/// <summary>
/// 相手テーブル
/// </summary>
public class EnemyEntity
{
    /// <summary>
    /// コンストラクタ
    /// </summary>
	public EnemyEntity () {
	}

    /// <summary>
    /// 通し番号
    /// </summary>
    public int SerialId { get; set; }

    /// <summary>
    /// チーム番号
    /// </summary>
    public int TeamId { get; set; }

    /// <summary>
    /// 打順
    /// </summary>
    public int BattingOrder { get; set; }

    /// <summary>
    /// 守備
    /// </summary>
    public int Position { get; set; }

	/// <summary>
	/// 学年
	/// </summary>
	public int Grade{ get; set; }

    /// <summary>
    /// 表示名
    /// </summary>
    public string Name { get; set; }

    /// <summary>
	/// 正確な名前
    /// </summary>
    public string Name2 { get; set; }

    /// <summary>
    /// 利き腕
    /// </summary>
    public int DominantArm { get; set; }

    /// <summary>
    /// ピッチャー能力
    /// </summary>
    public double Pitcher { get; set; }

    /// <summary>
    /// キャッチャー能力
    /// </summary>
    public double Catcher { get; set; }

    /// <summary>
    /// 1塁手能力
    /// </summary>
    public double First { get; set; }

    /// <summary>
    /// 2塁手能力
    /// </summary>
    public double Second { get; set; }

    /// <summary>
    /// 3塁手能力
    /// </summary>
    public double Third { get; set; }

    /// <summary>
    /// 遊撃手能力
    /// </summary>
    public double Short { get; set; }

    /// <summary>
    /// 外野手能力
    /// </summary>
    public double Outfielder { get; set; }

    /// <summary>
    /// 上位能力
    /// </summary>
    public double TopGroup { get; set; } 

    /// <summary>
    /// 中位能力
    /// </summary>
    public double MiddleGroup { get; set; } 

    /// <summary>
    /// 下位能力
    /// </summary>
    public double LastGroup { get; set; } 

    /// <summary>
    /// ミート
    /// </summary>
    public double Meet { get; set; } 

    /// <summary>
    /// パワー
    /// </summary>
    public double Power { get; set; } 

    /// <summary>
    /// 走力
    /// </summary>
    public double Run { get; set; }

    /// <summary>
    /// 送球
    /// </summary>
    public double Throw { get; set; }

    /// <summary>
    /// 守備
    /// </summary>
    public double Defensive { get; set; }

    /// <summary>
    /// 球速
    /// </summary>
    public double Speed { get; set; }

    /// <summary>
    /// 制球
    /// </summary>
    public double Control { get; set; }

    /// <summary>
    /// スタミナ
    /// </summary>
    public double Stamina { get; set; }

    /// <summary>
    /// スライダー
    /// </summary>
    public double Slider { get; set; }

    /// <summary>
    /// カーブ
    /// </summary>
    public double Curve { get; set; }

    /// <summary>
    /// フォーク
    /// </summary>
    public double Fork { get; set; }

    /// <summary>
    /// シンカー
    /// </summary>
    public double Sinker { get; set; }

    /// <summary>
    /// シュート
    /// </summary>
    public double Shoot { get; set; }

    /// <summary>
    /// スキル番号
    /// </summary>
    public int? SkillList { get; set; }

    /// <summary>
    /// 画像番号
    /// </summary>
    public string PictureId { get; set; }

    /// <summary>
    /// 性格
    /// </summary>
    public string Personality { get; set; }
}
