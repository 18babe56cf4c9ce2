using UnityEngine;

/// <summary>
/// ログインボーナステーブル
/// </summary>
public class LoginBonusEntity
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public LoginBonusEntity () {
	}

	/// <summary>
	/// 通し番号
	/// </summary>
	public int SerialId { get; set; }

	/// <summary>
	/// ボーナスパワプロポイント
	/// </summary>
	public int AddPoint { get; set; }

	/// <summary>
	/// ボーナスチケット
	/// </summary>
	public int AddTicket { get; set; }
	
	/// <summary>
	/// ボーナス施設設置数
	/// </summary>
	public int Facility { get; set; }
	
	/// <summary>
	/// ボーナス補正率　映像試聴
	/// </summary>
	public double BonusRateMovie { get; set; }
	
	/// <summary>
	/// ボーナス補正率　ミニゲーム
	/// </summary>
	public double BonusRateMinigame { get; set; }
	
	/// <summary>
	/// ボーナス補正率　練習
	/// </summary>
	public double BonusRateTraining { get; set; }
	
	/// <summary>
	/// ボーナス補正率　試合
	/// </summary>
	public double BonusRateMatch { get; set; }
	
	/// <summary>
	/// ボーナス補正率　イベント
	/// </summary>
	public double BonusRateEvent { get; set; }
	
	/// <summary>
	/// ボーナス補正率　ブログ
	/// </summary>
	public double BonusRateSns { get; set; }
	
	/// <summary>
	/// ボーナス補正率　エンディング決定戦
	/// </summary>
	public double BonusRateEnding { get; set; }
}
