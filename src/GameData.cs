/*
 * Holds the game's running state as one singleton component and persists it to Unity PlayerPrefs
 * under the string keys declared at the top. Save flattens every field into PlayerPrefs entries
 * and Load reads them back into fresh objects, each using the same key layout: a count key plus
 * numbered item keys for lists, numbered sub-keys such as "_1" or "_26" for each member's fields,
 * 32-flag chunks for long bool lists, and Base64 of UTF-8 bytes for free text. DataClear deletes
 * every PlayerPrefs entry and reloads the resulting defaults. Load has to run before Save, because
 * several lists that Save indexes or enumerates are sized or created only by Load.
 * GetBgmByCurrentTurn and RotKeep are small helpers that read or update the same shared state.
 */
using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Single shared instance reached through SingletonMonoBehaviour's Instance. Any scene can read or
/// change these properties directly; nothing reaches storage until Save, except IsFirstPlay, which
/// writes through on every set.
/// </summary>
public class GameData : SingletonMonoBehaviour<GameData>

{
	// プレイヤープレファレンスのキー
	private const string keyFirstPlay				= "FirstPlay";
	private const string keyStartTime				= "StartTime";
	private const string keyTurn 					= "Turn";						// ターン
	private const string keyPoint 					= "Point";						// ポイント
	private const string keyTicket 					= "Ticket";						// ポイント

	private const string keyFielderCount			= "FielderCount";				// 野手人数
	private const string keyFielderList				= "FielderList";				// 野手情報
	private const string keyPitcherCount			= "PitcherCount";				// 投手人数
	private const string keyPitcherList				= "PitcherList";				// 野手情報
	private const string keySubMember1Count			= "SubMember1Count";			// サブ1人数
	private const string keySubMember1List			= "SubMember1List";				// サブ1情報
	private const string keySubMember2Count			= "SubMember2Count";			// サブ2人数
	private const string keySubMember2List			= "SubMember2List";				// サブ2情報
	private const string keyCoach					= "Coach";						// コーチ情報
	private const string keyManager					= "Manager";					// 監督情報
	/// <summary>
	/// The stored names "ChoseMemberCount" and "ChoseMember" differ from the constant names, and
	/// the saved data is tied to these strings. Items are written as "ChoseMember0", "ChoseMember1"
	/// and so on.
	/// </summary>
	private const string keyCycleMemberCount		= "ChoseMemberCount";			// ローテ人数
	private const string keyCycleMemberList			= "ChoseMember";				// ローテ情報
	private const string keyStarMemberScoutCount	= "StarMemberScoutCount";		// スター補強カウント
	/// <summary>
	/// Used as a prefix for chunked keys: Save writes "CoachList0" and "CoachList1" for a 36-flag
	/// list, and "ManagerList0" and "ManagerList1" work the same way.
	/// </summary>
	private const string keyCycleCoachList			= "CoachList";					// ローテコーチ情報
	private const string keyCycleManagerList		= "ManagerList";				// ローテ監督情報
	private const string keyScoutCount				= "ScoutCount";					// スカウト人数
	private const string keyScoutList				= "ScoutList";					// スカウト情報
	private const string keyCoachScoutList			= "CoachScoutList";				// ローテスカウト情報
	private const string keyManagerScoutList		= "ManagerScoutList";			// 監督スカウト情報
	private const string keyDeleteMemberCount		= "DeleteMemberCount";			// 削除人数
	private const string keyDeleteMemberList		= "DeleteMemberList";			// 削除情報
	private const string keySubAndDeleteMemberCount	= "SubAndDeleteMemberCount";	// 準備人数
	private const string keySubAndDeleteMemberList	= "SubAndDeleteMemberList";		// 準備情報
	private const string keySponser					= "Sponser";					// スポンサー情報
	private const string keyMatchEventResult		= "MatchEventResult";			// 8、14試合結果
	private const string keySNSShareCount			= "SNSShareCount";				// SNSシェアカウント
	private const string keyMemberCollectionList	= "MemberCollectionList";		// メンバーコレクション
	private const string keyCoachCollectionList		= "CoachCollectionList";		// コーチコレクション
	private const string keyManagerCollectionList	= "ManagerCollectionList";		// 監督コレクション
	private const string keyTitleCollectionList		= "TitleCollectionList";		// タイトルコレクション
	private const string keyTrainingLevelCount		= "TrainingLevelCount";			// 練習レベル
	private const string keyTrainingLevelList		= "TrainingLevelList";			// 練習レベル
	private const string keyConsentPolicy			= "ConsentPolicy";				// プライバシーポリシー
	private const string keyIsContinue				= "IsContinue";					// コンティニュー
	private const string keyMyTeamFielderCount		= "MyTeamFielderCount";			// マイチーム野手人数
	private const string keyMyTeamFielderList		= "MyTeamFielderList";			// マイチーム野手情報
	private const string keyMyTeamPitcherCount		= "MyTeamPitcherCount";			// マイチーム投手人数
	private const string keyMyTeamPitcherList		= "MyTeamPitcherList";			// マイチーム野手情報
	private const string keyMyTeamSubMember1Count	= "MyTeamSubMember1Count";		// マイチームサブ1人数
	private const string keyMyTeamSubMember1List	= "MyTeamSubMember1List";		// マイチームサブ1情報
	private const string keyMyTeamSubMember2Count	= "MyTeamSubMember2Count";		// マイチームサブ2人数
	private const string keyMyTeamSubMember2List	= "MyTeamSubMember2List";		// マイチームサブ2情報
	private const string keyLastScoreBaseValue		= "LastScoreBaseValue";			// 最終結果スコア基礎値
	private const string keyLastScoreAchievementCount	= "LastScoreAchievementCount";	// 最終結果スコア体得人数
	private const string keyLastScoreAchievementList	= "LastScoreAchievementList";	// 最終結果スコア体得情報
	private const string keyLastPoint				= "LastPoint";					// 最終結果ポイント
	private const string keyIsScoutEvent			= "IsScoutEvent";				// スカウト中選択フラグ
	private const string keyEnemyTeamId				= "EnemyTeamId";				// 敵チームID
	private const string keyPlayBGM					= "PlayBGM";					// BGM再生フラグ
	private const string keyPlaySE					= "PlaySE";						// SE再生フラグ
	private const string keyPreviousScenesId		= "PreviousScenesId";			// 前シーンID
	private const string keyCurrentScenesId			= "CurrentScenesId";			// 現在シーンID
	private const string keyIsSetMemberData			= "IsSetMemberData";			// 選手データの読み込みフラグ
	private const string keyIsSetDefaultMemberData	= "IsSetDefaultMemberData";		// 初期選手データの読み込みフラグ
	private const string keyIsEndTraining			= "IsEndTraining";				// 練習終了フラグ
	private const string keyIsEndMatch				= "IsEndMatch";					// 試合終了フラグ
	private const string keyIsMatchWin				= "IsMatchWin";					// 試合勝利フラグ
	/// <summary>
	/// The stored key string itself begins with "key". It has to stay exactly as written so that
	/// existing saves keep their value.
	/// </summary>
	private const string keyIsCheckRotInMatchScene	= "keyIsCheckRotInMatchScene";	// 試合シーンでローテ情報を取得したか
	private const string keyIsEndEvent				= "IsEndEvent";					// イベント終了フラグ
	private const string keyIsMoveMatchScene		= "IsMoveMatchScene";			// 試合シーンへ遷移するフラグ
	private const string keyIsRandomEvent			= "IsRandomEvent";				// ランダムイベント結果フラグ
	private const string keyIsSelectDraftMember		= "IsSelectDraftMember";		// ドラフト中フラグ
	private const string keyDraftMemberListId		= "DraftMemberListId";			// ドラフト候補選手リストID
	private const string keyDraftMemberIndex		= "DraftMemberIndex";			// ドラフト候補選手Index
	private const string keyIsFindMemberInMyTeamMember	= "IsFindMemberInMyTeamMember";	// マイチーム内に選手が見つかったかフラグ
	private const string keyIsShereEndingTwitter	= "IsShereEndingTwitter";		// 結果画面シェアボタンを押したかフラグ（twitter）
	private const string keyIsShereEndingFacebook	= "IsShereEndingFacebook";		// 結果画面シェアボタンを押したかフラグ（facebook）
	private const string keyIsShereEndingLine		= "IsShereEndingLine";			// 結果画面シェアボタンを押したかフラグ（line）
	private const string keySnsBonusPoint			= "SnsBonusPoint";				// おまけ継続ポイント
	private const string keyIsContinueScene			= "IsContinueScene";			// コンティニューシーンへ遷移するフラグ
	private const string keyMatchGetPoint			= "MatchGetPoint";				// 試合に勝った時に加算されるポイント
	private const string keyScoutMemberElapsedTurnCount	= "ScoutMemberElapsedTurnCount";	// スカウトメンバーの加入ターン
	private const string keyScoutMemberElapsedTurnList	= "ScoutMemberElapsedTurnList";		// スカウトメンバーの加入ターン
	private const string keyTapjoyPoint				= "TapjoyPoint";				// tapjoy広告視聴ポイント
	private const string keyIsGetTitleCompleteReward = "IsGetTitleCompleteReward";	// タイトルコンプリート報酬遷移済み
	private const string keyIsFirstEnding			= "IsFirstEnding";				// 初回エンディング
	private const string keyIsFirstEvaluationA		= "IsFirstEvaluationA";			// 初めて評価Aを取ったフラグ
	private const string keyFirstEnterClubroomTime	= "FirstEnterClubroomTime";		// 初めて部室画面悪態が有効になった時刻
	private const string keyEnterClubroomRemainTurn	= "EnterClubroomRemainTurn";	// 部室画面悪態までの残りターン
	private const string keyPreShowMovieTime		= "PreShowMovieTime";			// 前回の予告動画の表示時刻
	private const string keyShowMovieRemainTurn		= "ShowMovieRemainTurn";		// 次の予告動画表示までの残りターン
	private const string keyMaxStamina				= "MaxStamina";					// スタミナ最大値
	private const string keyCurrentStamina			= "CurrentStamina";				// 現在のスタミナ
	private const string keyFirstStaminaLostTime	= "FirstStaminaLostTime";		// 最初にスタミナが失われた時刻
	private const string keyRoundCount				= "RoundCount";					// 何周目か
	private const string keyLastLoginGetBonusDay	= "LastGetLoginBonusDay";		// ログインボーナスを最後に取得した日
	private const string keyElapsedDay				= "ElapsedDay";					// 経過日数
	private const string keyReadTodayCampaign		= "ReadTodayCampaign";			// 今日のキャンペーンを表示したかフラグ
	private const string keyShowTutorial			= "ShowTutorial";				// チュートリアル進行中フラグ
	private const string keyTutorialUnlockList		= "TutorialUnlockList";			// チュートリアル開放フラグリスト
	private const string keyItemPopupTimeCount		= "ItemPopupTimeCount";			// アイテム説明ポップアップ表示時刻リストの要素数
	private const string keyItemPopupTimeList		= "ItemPopupTimeList";			// アイテム説明ポップアップ表示時刻リスト
	private const string keyIsGotoDraftScene		= "IsGotoDraftScene";			// ドラフトシーンに遷移するフラグ
	private const string keyEventListCount			= "EventListCount";				// イベント履歴リストの要素数
	private const string keyEventList				= "EventList";					// イベント履歴リスト
	private const string keyMatchResultList			= "MatchResultList";			// 試合結果リスト
	private const string keyLoginBonusFacilityPoint	= "LoginBonusFacilityPoint";	// ログインボーナス設備改修ポイント
	private const string keyLoginBonusPoint			= "LoginBonusPoint";			// ログインボーナスポイント
	private const string keyRewardMyTeamMemberCount	= "RewardMyTeamMemberCount"; 	// 報酬選手人数
	private const string keyRewardMyTeamMemberList	= "RewardMyTeamMemberList";		// 報酬選手情報
	private const string keyIsGetCollectionCompleteReward	= "IsGetCollectionCompleteReward";		// コレクションコンプリート報酬取得
	private const string keyIsGetCpuMatchWinReward5			= "IsGetCpuMatchWinReward5";			// CPU5連続勝利報酬取得
	private const string keyIsGetCpuMatchWinReward9			= "IsGetCpuMatchWinReward9";			// CPU9連続勝利報酬取得
	private const string keyIsSetFirstClubroomCount			= "IsSetFirstClubroomCount";			// 初回クラブカウント済み
	private const string keyCpuMatchUnlockList		= "CpuMatchUnlockList";			// CPU戦開放状況
	private const string keyBonusTrainingLevelUpPointList	= "BonusTrainingLevelUpPointList";	// ボーナス練習レベルアップ加算値
	private const string keyUsedMemberIdCount		= "UsedMemberIdCount";			// 登場済み選手カウント
	private const string keyUsedMemberIdList		= "UsedMemberIdList";			// 登場済み選手Idリスト
	private const string keyIsSetMyTeamChangeMember	= "IsSetMyTeamChangeMember";	// マイチーム入れ替え選手設定済み
	/// <summary>
	/// Save and Load use this count key for DuplicateMemberList, paired with keyDuplicateMemberList
	/// for the items. keyRewardMyTeamMemberCount holds the count for RewardMyTeamMemberList.
	/// </summary>
	private const string keyRewardMemberCount		= "RewardMemberCount";			// 報酬選手人数
	private const string keyDuplicateMemberList		= "DuplicateMemberList";		// 重複補妥選手
	private const string keyMyTeamMemberChangeCount	= "MyTeamMemberChangeCount";	// マイチーム選手入れ替えカウント
	private const string keyMyTeamMemberChangeList	= "MyTeamMemberChangeList";		// マイチーム選手入れ変えリスト
	private const string keyRotInfomationCount		= "RotInfomationCount";			// Rot情報カウント
	private const string keyRotInfomationList		= "RotInfomationList";			// Rot情報リスト
	private const string keyRotInfomation2Count		= "RotInfomation2Count";		// Rot情報カウント２
	private const string keyRotInfomation2List		= "RotInfomation2List";			// Rot情報リスト２
	private const string keyLimitBreakImfomationCount	= "LimitBreakImfomationCount";	// リミットブレイクカウント
	private const string keyLimitBreakImfomationList	= "LimitBreakImfomationList";	// リミットブレイクリスト
	private const string keyFirstMatchTime			= "FirstMatchTime";				// 初めて試合画面遷移した時刻

	/// <summary>
	/// Ascending turn numbers, 56 entries, filled in the constructor. Load uses its Count to decide
	/// how many MatchResultList flags to rebuild, one flag per entry.
	/// </summary>
	public List<int> MatchTurnList;													// 試合ターンリスト
	/// <summary>
	/// Five turn numbers, each of which also appears in MatchTurnList. Load uses its Count to
	/// decide how many MatchEventResultList flags to read back.
	/// </summary>
	public List<int> MatchTitleList;												// タイトル試合ターンリスト

	/// <summary>
	/// Fills the two fixed turn tables and gives most list properties an empty list, so callers can
	/// read them before Load runs. MemberCollectionList, DraftMyTeamMemberList and
	/// TodayCampaignMemberIdList are not created here. Load creates MemberCollectionList; the other
	/// two are assigned elsewhere.
	/// </summary>
	public GameData()
	{
		// Added in ascending turn order. With 56 entries, Load rebuilds MatchResultList from
		// Math.Ceiling(56 / 32.0) = 2 chunks.
		MatchTurnList = new List<int>();
		MatchTurnList.Add( 15); //8
		MatchTurnList.Add( 18); //9
		MatchTurnList.Add( 21); //10
		MatchTurnList.Add( 23); //11
		MatchTurnList.Add( 25); //12
		MatchTurnList.Add( 36); //18
		MatchTurnList.Add( 39); //19
		MatchTurnList.Add( 41); //20
		MatchTurnList.Add( 43); //21
		MatchTurnList.Add( 45); //22
		MatchTurnList.Add( 49); //24
		MatchTurnList.Add( 53); //26
		MatchTurnList.Add( 56); //28
		MatchTurnList.Add( 59); //29
		MatchTurnList.Add( 62); //31
		MatchTurnList.Add( 65); //32
		MatchTurnList.Add( 66); //33
		MatchTurnList.Add( 67); //34
		MatchTurnList.Add(101); //50
		MatchTurnList.Add(104); //51
		MatchTurnList.Add(107); //53
		MatchTurnList.Add(109); //54
		MatchTurnList.Add(111); //55
		MatchTurnList.Add(126); //63
		MatchTurnList.Add(129); //64
		MatchTurnList.Add(132); //66
		MatchTurnList.Add(134); //67
		MatchTurnList.Add(136); //68
		MatchTurnList.Add(147); //73
		MatchTurnList.Add(150); //75
		MatchTurnList.Add(152); //76
		MatchTurnList.Add(154); //77
		MatchTurnList.Add(156); //78
		MatchTurnList.Add(160); //80
		MatchTurnList.Add(164); //82
		MatchTurnList.Add(167); //84
		MatchTurnList.Add(170); //85
		MatchTurnList.Add(173); //87
		MatchTurnList.Add(176); //88
		MatchTurnList.Add(177); //89
		MatchTurnList.Add(178); //90
		MatchTurnList.Add(212); //106
		MatchTurnList.Add(215); //107
		MatchTurnList.Add(218); //109
		MatchTurnList.Add(220); //110
		MatchTurnList.Add(222); //111
		MatchTurnList.Add(237); //118
		MatchTurnList.Add(240); //120
		MatchTurnList.Add(243); //121
		MatchTurnList.Add(245); //122
		MatchTurnList.Add(247); //123
		MatchTurnList.Add(258); //129
		MatchTurnList.Add(261); //131
		MatchTurnList.Add(263); //132
		MatchTurnList.Add(265); //133
		MatchTurnList.Add(267); //134

		// Each value here also appears in MatchTurnList, for example 45 and 267.
		MatchTitleList = new List<int>();
		MatchTitleList.Add( 45); //8
		MatchTitleList.Add(111); //1回戦
		MatchTitleList.Add(156); //準決勝
		MatchTitleList.Add(222); //2回戦
		MatchTitleList.Add(267); //決勝戦

		FielderList					= new List<MemberData>();
		PitcherList					= new List<MemberData>();
		SubMember1List				= new List<MemberData>();
		SubMember2List				= new List<MemberData>();
		ScoutList					= new List<MemberData>();
		CoachScoutList				= new List<bool>();
		ManagerScoutList			= new List<bool>();
		DeleteMemberList			= new List<MemberData>();
		CycleMemberList				= new List<int>();
		CycleCoachList				= new List<bool>();
		CycleManagerList			= new List<bool>();
		MatchEventResultList		= new List<bool>();
		CoachCollectionList			= new List<bool>();
		ManagerCollectionList		= new List<bool>();
		TitleCollectionList			= new List<bool>();
		TrainingLevelList			= new List<int>();
		MyTeamFielderList			= new List<MemberData>();
		MyTeamPitcherList			= new List<MemberData>();
		MyTeamSubMember1List		= new List<MemberData>();
		MyTeamSubMember2List		= new List<MemberData>();
		LastScoreAchievementList 	= new List<int>();
		RotInfomationList			= new List<string>();
		RotInfomation2List			= new List<string>();
		LimitBreakImfomationList	= new List<string>();
		NewMemberAndStaffInfomationList = new List<string>();
		Code_0List					= new List<bool>();
		Code_1List					= new List<bool>();
		Code_2List					= new List<bool>();
		Code_3List					= new List<bool>();
		ScoutMemberElapsedTurnList	= new List<int>();
		AcquiredMemberIdList		= new List<int>();
		EnemyFielderList			= new List<MemberData>();
		EnemyPitcherList			= new List<MemberData>();
		EnemySubList				= new List<MemberData>();
		EnemySub2List				= new List<MemberData>();
		CpuFielderList				= new List<MemberData>();
		CpuPitcherList				= new List<MemberData>();
		CpuSubList					= new List<MemberData>();
		CpuSub2List					= new List<MemberData>();
		ItemPopupTimeList			= new List<DateTime?>();
		TutorialUnlockList			= new List<bool>();
		MatchResultList				= new List<bool>();
		EventList					= new List<EventEntity>();
		RewardMyTeamMemberList		= new List<MemberData>();
		SelectCpuTeamList			= new List<EnemyEntity>();
		CpuMatchUnlockList			= new List<bool>();
		// Starts empty, but Save indexes positions 0 to 5 directly. Only Load fills the six
		// entries.
		BonusTrainingLevelUpPointList = new List<int>();
		UsedMemberIdList			= new List<int>();
		DuplicateMemberList			= new List<MemberData>();
		UseTipsList					= new List<TipsEntity>();
		LimitBreakMemberSerialIdList	= new List<int>();
		LimitBreakMemberStatusTypeList	= new List<MemberEntity.StatusType>();
	}

	/// <summary>
	/// Wraps FirstPlay so that each change is written to PlayerPrefs immediately and flushed,
	/// without a full Save. On the change from true to false, an unset StartTime is stamped with
	/// today's date and saved first. Once StartTime has a value it is never replaced here.
	/// </summary>
	public bool IsFirstPlay
	{
		get
		{
			return FirstPlay;
		}
		set
		{
			if(FirstPlay && value == false)
			{
				if (StartTime == null)
				{
					StartTime = DateTime.Today;
					GameDataUtil.SaveDateTimeData(keyStartTime, StartTime);
				}
			}
			FirstPlay = value;
			// The stored int is inverted: true is written as 0 and false as 1. Load reads 0, or a
			// missing key, as a first play, so both sides must keep this mapping.
			PlayerPrefs.SetInt(keyFirstPlay, value == true? 0: 1);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Raw backing value. Assigning it directly skips the StartTime stamp and the PlayerPrefs write
	/// that IsFirstPlay performs.
	/// </summary>
	public bool FirstPlay{ get; set; } 										// 初プレイ
	public DateTime? StartTime{ get; set; } 								// ゲーム開始日
	public int Turn{ get; set; } 											// ターン
	public int Point{ get; set; } 											// ポイント
	public int Ticket{ get; set; } 											// ポイント
	public List<MemberData> FielderList{ get; set; } 						// 野手
	public List<MemberData> PitcherList{ get; set; } 						// 投手
	public List<MemberData> SubMember1List{ get; set; } 					// サブサブメンバー1
	public List<MemberData> SubMember2List{ get; set; } 					// サブサブメンバー2
	public int Coach{ get; set; } 											// コーチ
	public int Manager{ get; set; } 										// 監督
	public List<int> CycleMemberList{ get; set; } 							// ローテ用選手
	public int StarMemberScoutCount{ get; set; } 							// スター補強カウント
	public List<bool> CycleCoachList{ get; set; } 							// ローテ用コーチ
	public List<bool> CycleManagerList{ get; set; } 						// ローテ用監督
	public List<MemberData> ScoutList{ get; set; } 							// スカウト選手
	public List<bool> CoachScoutList{ get; set; } 							// コーチスカウトリスト
	public List<bool> ManagerScoutList{ get; set; }							// 監督スカウトリスト
	public List<MemberData> DeleteMemberList{ get; set; } 					// 削除予定選手
	public int FacilityLevel{ get; set; } 									// 施設レベル
	public bool Sponser{ get; set; } 										// スポンサー
	public List<bool> MatchEventResultList{ get; set; } 					// 試合結果
	public int SNSShareCount{ get; set; } 									// SNSシェアカウント
	public List<bool> MemberCollectionList{ get; set; } 					// 選手コレクションリスト
	public List<bool> CoachCollectionList{ get; set; } 						// コーチコレクションリスト
	public List<bool> ManagerCollectionList{ get; set; } 					// 監督コレクションリスト
	public List<bool> TitleCollectionList{ get; set; } 						// タイトルコレクション
	public List<int> TrainingLevelList{ get; set; } 						// 練習レベル
	public bool ConsentPolicy{ get; set; } 									// プライバシーポリシー
	public bool IsContinue{ get; set; } 									// コンティニュー
	public List<MemberData> MyTeamFielderList{ get; set; } 					// マイチーム野手
	public List<MemberData> MyTeamPitcherList{ get; set; } 					// マイチーム投手
	public List<MemberData> MyTeamSubMember1List{ get; set; } 				// マイチームサブサブメンバー1
	public List<MemberData> MyTeamSubMember2List{ get; set; } 				// マイチームサブサブメンバー2
	public double LastScoreBaseValue{ get; set; } 							// 最終結果スコア基礎値
	public List<int> LastScoreAchievementList{ get; set; } 					// 最終結果スコア体得
	public int LastTicket{ get; set; } 										// 最終結果ポイント
	public int LastPoint{ get; set; } 										// 最終結果ポイント
	public bool IsScoutEvent{ get; set; } 									// スカウト中選択フラグ
	public int EnemyTeamId{ get; set; } 									// 敵チームID
	public bool PlayBGM{ get; set; } 										// BGM再生するフラグ
	public bool PlaySE{ get; set; } 										// SE再生するフラグ
	public List<bool> Code_0List{ get; set; } 								// コードフラグリスト
	public List<bool> Code_1List{ get; set; } 								// コードフラグリスト
	public List<bool> Code_2List{ get; set; } 								// コードフラグリスト
	public List<bool> Code_3List{ get; set; } 								// コードフラグリスト
	public int CurrentScenesId{ get; set; } 								// 現在シーンID
	public int PreviousScenesId{ get; set; } 								// 前シーンID
	public bool IsSetDefaultMemberData{ get; set; } 						// 初期選手データの読み込みフラグ
	public bool IsSelectDefaultTeam{ get; set; } 							// 初期メンバー選択フラグ
	public bool IsEndTraining{ get; set; } 									// 練習終了フラグ
	public bool IsEndMatch{ get; set; } 									// 試合終了フラグ
	public bool IsMatchWin{ get; set; } 									// 試合勝利フラグ
	public bool IsCheckRotInMatchScene{ get; set; } 						// 試合シーンでローテ情報を取得したか
	public bool IsEndEvent{ get; set; } 									// イベント終了フラグ
	public bool IsMoveMatchScene{ get; set; } 								// 試合シーンへ遷移するフラグ
	public bool IsRandomEvent{ get; set; } 									// ランダムイベント結果フラグ
	public bool IsSelectDraftMember{ get; set; } 							// ドラフト中フラグ
	public int DraftMemberListId{ get; set; } 								// ドラフト候補選手リスト選択番号
	public int DraftMemberIndex{ get; set; } 								// ドラフト候補選手リスト下限インデックス
	public bool IsGetLastBonus{ get; set; } 								// 終了日ログインボーナス取得
	public bool IsShereEndingTwitter{ get; set; }							// 結果画面でツイートボタンを押したかフラグ
	public bool IsShereEndingFacebook{ get; set; }							// 結果画面でフェイスブックボタンを押したかフラグ
	public bool IsShereEndingLine{ get; set; }								// 結果画面でラインボタンを押したかフラグ
	public int SnsBonusPoint{ get; set; } 									// おまけ継続ポイント
	public bool IsContinueScene{ get; set; } 								// コンティニューシーンへ遷移するフラグ
	public int MatchGetPoint{ get; set; } 									// 試合に勝った時に加算されるポイント
	public bool IsSetGameCenterScore{ get; set; }
	public List<int> ScoutMemberElapsedTurnList{ get; set; } 				// スカウトメンバーの加入ターン
	public bool IsFirstEnding{ get; set; } 									// 初回エンディング
	public bool IsFirstEvaluationA{ get; set; } 							// 初めて評価Aを取ったフラグ
	public DateTime? FirstEnterClubroomTime { get; set; }					// 初めて部室画面悪態が有効になった時刻
	/// <summary>
	/// A public field rather than a property, but Save and Load persist it the same way as the
	/// properties around it.
	/// </summary>
	public int EnterClubroomRemainTurn;
	public DateTime? PreShowMovieTime { get; set; }							// 前回の予告動画の表示時刻
	public int ShowMovieRemainTurn { get; set; }							// 次の予告動画表示までの残りターン
	public int MaxStamina { get; set; }										// スタミナ最大値
	public int CurrentStamina { get; set; }									// 現在のスタミナ
	public DateTime? FirstStaminaLostTime { get; set; }						// 最初にスタミナが失われた時刻
	public int RoundCount { get; set; }										// 何周目か
	public DateTime? LastGetLoginBonusDay { get; set; }						// ログインボーナスを最後に取得した日
	public int ElapsedDay { get; set; }										// 経過日数
	public List<int> AcquiredMemberIdList { get; set; }						// 獲得選手Idリスト
	public bool ReadTodayCampaign { get; set; }								// 今日のキャンペーンを表示したかフラグ
	public bool ShowTutorial { get; set; }									// チュートリアル進行中フラグ
	public List<bool> TutorialUnlockList { get; set; }						// チュートリアル開放フラグリスト
	public List<bool> MatchResultList { get; set; }							// 試合結果リスト
	public List<EventEntity> EventList { get; set; }						// イベント履歴リスト
	public bool IsGotoDraftScene { get; set; }								// クリアボーナスへ遷移するためのフラグ
	public int LoginBonusFacilityPoint { get; set; }						// ログインボーナス設備改修ポイント
	public int LoginBonusPoint { get; set; }								// ログインボーナスポイント
	public List<MemberData> RewardMyTeamMemberList { get; set; }			// クリアボーナス開始時チーム
	public bool IsGetCollectionCompleteReward { get; set; }					// コレクションコンプリート報酬取得
	public bool IsGetCpuMatchWinReward5 { get; set; }						// CPU戦5連続勝利報酬取得
	public bool IsGetCpuMatchWinReward9 { get; set; }						// CPU戦９連続勝利報酬取得
	public bool IsSetFirstClubroomCount { get; set; }						// 初回クラブカウント済み
	public List<bool> CpuMatchUnlockList { get; set; }						// CPU戦開放状況
	/// <summary>
	/// Holds exactly six entries after Load. Save writes indexes 0 to 5 without checking Count.
	/// </summary>
	public List<int> BonusTrainingLevelUpPointList { get; set; }			// ボーナス練習レベルアップ加算値（守備、走塁、バント、打撃、ストレート、変化球）
	public List<int> UsedMemberIdList { get; set; }							// 登場済み選手
	public List<MemberData> DuplicateMemberList { get; set; }				// 重複補正選手
	public bool IsSetMyTeamChangeMember { get; set; }						// マイチーム入れ替え選手設定済み
	public DateTime? FirstMatchTime { get; set; }							// 初めて試合画面遷移した時刻
	public MemberFieldController.DisplayType		DisplayType{ get; set; }					// ステータス表示タイプ
	public MemberFieldController.DisplayPattern		DisplayPattern{ get; set; }					// 極大表示パターン
	public MemberFieldController.DisplayMemberType	DisplayMemberType{ get; set; }				// 選手のタイプ
	public MemberFieldController.DisplayType		ScoutSceneDisplayType{ get; set; }			// スカウト画面のステータス表示タイプ
	public MemberFieldController.DisplayPattern		ScoutSceneDisplayPattern{ get; set; }		// スカウト画面の極大表示パターン
	public MemberFieldController.DisplayMemberType	ScoutSceneDisplayMemberType{ get; set; }	// スカウト画面の選手のタイプ
	public MemberFieldController.DisplayType		MyTeamSceneDisplayType{ get; set; }			// マイメン画面のステータス表示タイプ
	public MemberFieldController.DisplayPattern		MyTeamSceneDisplayPattern{ get; set; }		// マイメン画面の極大表示パターン
	public MemberFieldController.DisplayMemberType	MyTeamSceneDisplayMemberType{ get; set; }	// マイメン画面の選手のタイプ
	public MemberFieldController.DisplayType		EnemyTeamSceneDisplayType{ get; set; }		// 対戦相手画面のステータス表示タイプ
	public MemberFieldController.DisplayPattern		EnemyTeamSceneDisplayPattern{ get; set; }	// 対戦相手画面の極大表示パターン
	public MemberFieldController.DisplayMemberType	EnemyTeamSceneDisplayMemberType{ get; set; }// 対戦相手画面の選手のタイプ
	public MemberFieldController.DisplayType		DeleteMemberSceneDisplayType{ get; set; }	// 削除メンバー画面のステータス表示タイプ
	public MemberFieldController.DisplayPattern		DeleteMemberSceneDisplayPattern{ get; set; }// 削除メンバー画面の極大表示パターン
	public MemberFieldController.DisplayMemberType	DeleteMemberSceneDisplayMemberType{ get; set; }// 削除メンバー画面の選手のタイプ
	public MemberFieldController.DisplayType		DefaultMemberSceneDisplayType{ get; set; }	// ドラフト開始チーム画面のステータス表示タイプ
	public MemberFieldController.DisplayPattern		DefaultMemberSceneDisplayPattern{ get; set; }// ドラフト開始チーム画面の極大表示パターン
	public MemberFieldController.DisplayMemberType	DefaultMemberSceneDisplayMemberType{ get; set; }// ドラフト開始チーム画面の選手のタイプ
	public MemberFieldController.DisplayType		CpuTeamSceneDisplayType{ get; set; }		// ランダムCPU対戦画面のステータス表示タイプ
	public MemberFieldController.DisplayPattern		CpuTeamSceneDisplayPattern{ get; set; }		// ランダムCPU対戦画面の極大表示パターン
	public MemberFieldController.DisplayMemberType	CpuTeamSceneDisplayMemberType{ get; set; }	// ランダムCPU対戦画面の選手のタイプ
	public bool IsCallGooglePlayGamesLoginLogic{ get; set; } 				// グーグルプレイゲームズのログインフラグ
	public bool IsGooglePlayGamesLoginSuccess{ get; set; } 					// グーグルプレイゲームズのログイン成功フラグ
	public List<int>				LimitBreakMemberSerialIdList{ get; set; }			// リミットブレイク対象選手serialId
	public List<MemberEntity.StatusType>	LimitBreakMemberStatusTypeList{ get; set; }	// リミットブレイク対象ステータス
	public List<TipsEntity>			UseTipsList{ get; set; }							// 使用したTipsリスト
	public int						PreviousMatchScene{ get; set; }						// 前の試合シーン
	public bool						IsDisplayNewMyTeamMemberInfomation{ get; set; }		// 新規マイチームメンバー情報表示フラグ
	public int						PreviousDeleteMyTeamMemberScene{ get; set; }	// 前の削除メンバー選択シーン
	public int						PreviousDuplicateMemberScene{ get; set; }		// 重複削除選択で補妥選手が変更された際のシーン条件
	public int						SelectCpuTeamIndex{ get; set; }					// CPU戦の選択Index
	public List<EnemyEntity>SelectCpuTeamList{ get; set; }							// 選んだCPUチーム情報
	public CpuTeamDetailEntity		SelectCpuTeamDetail{ get; set; }				// 選んだCPUチーム情報詳細
	public MemberData				DraftMember{ get; set; }						// ドラフト中に選ばれたメンバー
	public List<MemberData>			DraftMyTeamMemberList{ get; set; }				// ドラフト中のメンバー
	public int						DraftMyTeamMemberIndex{ get; set; }				// ドラフト中のメンバーのポジション指定値
	public bool						IsReadTutorialThisTurn{ get; set; }				// 現在のターンでチュートリアル確認済み
	public bool						TrainingSuccess{ get; set; }					// トレーニング成功判定シーン生成用
	public int						TrainingUpStatus1Type{ get; set; }				// トレーニング上昇対象ステータス1
	public int						TrainingUpStatus1Index{ get; set; }				// トレーニング上昇対象ステータスIndex1
	public int						TrainingUpStatus2Type{ get; set; }				// トレーニング上昇対象ステータス2
	public int						TrainingUpStatus2Index{ get; set; }				// トレーニング上昇対象ステータスIndex2
	public int						TrainingUpStatus3Type{ get; set; }				// トレーニング上昇対象ステータス3
	public int						TrainingUpStatus3Index{ get; set; }				// トレーニング上昇対象ステータスIndex3
	public bool						CanNewMemberScout{ get; set; }					// 新規選手が補妥できるか
	public List<string>				RotInfomationList					{ get; set; }// ローテ0のRot文字列
	public List<string>				RotInfomation2List					{ get; set; }// ローテ0のRot文字列
	public List<string>				LimitBreakImfomationList			{ get; set; }// リミットブレイク実施情報リスト
	public List<string>				NewMemberAndStaffInfomationList		{ get; set; }// 新規メンバー補強リスト
	public int						NewScoutMemberCount					{ get; set; }// 新規メンバー補強人数
	public bool			IsBottomAdVisible			{ get; set; }			// 下部広告表示フラグ
	public CampaignEntity			TodayCampaign			{ get; set; }		// 本日のキャンペーン
	public List<int>				TodayCampaignMemberIdList { get; set; }		// 本日のキャンペーンメンバーID
	public List<MemberData> EnemyFielderList	{ get; set; }
	public List<MemberData> EnemyPitcherList	{ get; set; }
	public List<MemberData> EnemySubList		{ get; set; }
	public List<MemberData> EnemySub2List		{ get; set; }
	public List<MemberData> CpuFielderList		{ get; set; }
	public List<MemberData> CpuPitcherList		{ get; set; }
	public List<MemberData> CpuSubList			{ get; set; }
	public List<MemberData> CpuSub2List			{ get; set; }
	public List<DateTime?> ItemPopupTimeList	{ get; set; }	// アイテムポップアップ表示時刻リスト
	public bool Debug_LastScore					{ get; set; }
	public int Debug_LastScoreNum				{ get; set; }
	public bool Debug_LastTeamPower				{ get; set; }
	public int Debug_LastTeamPowerNum			{ get; set; }
	public bool Debug_RandomEvent				{ get; set; }
	public int Debug_RandomEventId				{ get; set; }
	public bool Debug_LoginBonus				{ get; set; }
	public bool Debug_Campaign					{ get; set; }
	public bool Debug_CollectionCompleteReward	{ get; set; }

	/// <summary>
	/// ゲームデータをプレイヤープレファレンスに保存
	/// </summary>
	public void Save()
	{
		// Written on every call, unlike the later optional times, which are skipped when null.
		GameDataUtil.SaveDateTimeData(keyStartTime, StartTime);
		PlayerPrefs.SetInt(keyTurn, Turn);															// ターン
		PlayerPrefs.SetInt(keyPoint, Point);														// ポイント
		PlayerPrefs.SetInt(keyTicket, Ticket);														// ポイント
		// One pass per squad-style member list. Cases 0 to 7 pick a count key, an item key prefix
		// and a list, and the default branch only skips an index. Load walks the same eight cases
		// in the same order to rebuild the lists.
		for(var index = 0; index < 8; index++)
		{
			string countKey;
			string listKey;
			List<MemberData> tmpMemList;
			switch(index)
			{
			case 0:
				countKey	= keyFielderCount;
				listKey		= keyFielderList;
				tmpMemList	= FielderList;
				break;
			case 1:
				countKey	= keyPitcherCount;
				listKey		= keyPitcherList;
				tmpMemList	= PitcherList;
				break;
			case 2:
				countKey	= keySubMember1Count;
				listKey		= keySubMember1List;
				tmpMemList	= SubMember1List;
				break;
			case 3:
				countKey	= keySubMember2Count;
				listKey		= keySubMember2List;
				tmpMemList	= SubMember2List;
				break;
			case 4:
				countKey	= keyScoutCount;
				listKey		= keyScoutList;
				tmpMemList	= ScoutList;
				break;
			case 5:
				countKey	= keyDeleteMemberCount;
				listKey		= keyDeleteMemberList;
				tmpMemList	= DeleteMemberList;
				break;
			case 6:
				countKey	= keyRewardMyTeamMemberCount;
				listKey		= keyRewardMyTeamMemberList;
				tmpMemList	= RewardMyTeamMemberList;
				break;
			case 7:
				countKey	= keyRewardMemberCount;
				listKey		= keyDuplicateMemberList;
				tmpMemList	= DuplicateMemberList;
				break;
			default:
				continue;
			}
			// Only entries 0 to Count-1 are written. If the list has shrunk since the last save,
			// higher-numbered keys from that save remain, but Load reads only up to the stored
			// count.
			PlayerPrefs.SetInt(countKey, tmpMemList.Count);
			for(var i = 0; i < tmpMemList.Count; i++)
			{
				// Per-member layout: "_1" SerialId, "_2" Position, "_3" Grade, "_4" Rot, "_5" to
				// "_24" the 20 statuses, "_26" the first 32 limiter flags and "_27" the rest. For
				// example, the second fielder's grade lands in "FielderList1_3".
				PlayerPrefs.SetInt(listKey + i + "_1", tmpMemList[i].SerialId);
				PlayerPrefs.SetInt(listKey + i + "_2", tmpMemList[i].Position);
				PlayerPrefs.SetInt(listKey + i + "_3", tmpMemList[i].Grade);
				// Only Rot is stored. Load sets both PreRot and Rot from this one key.
				PlayerPrefs.SetInt(listKey + i + "_4", tmpMemList[i].Rot);
				for(var status = 0; status < 20; status++)
				{
					PlayerPrefs.SetString(listKey + i + "_" + (status + 5), Convert.ToString(tmpMemList[i].StatusList[status]));
				}
				// The first 32 flags go into one list, which is saved under "_26".
				// LimitterStatusList must hold at least 32 entries, or the indexing throws partway
				// through the save.
				List<bool> limitterFlags = new List<bool>();
				for(var flagIndex = 0; flagIndex < 32; flagIndex++)
				{
					limitterFlags.Add(tmpMemList[i].LimitterStatusList[flagIndex]);
				}
				// Everything from index 32 onward goes under "_27". A member with 52 flags stores
				// 32 under "_26" and 20 here, and Load rebuilds 32 + 20 = 52.
				List<bool> limitterFlagsFrom32 = new List<bool>();
				for(var flagIndex = 32; flagIndex < tmpMemList[i].LimitterStatusList.Count; flagIndex++)
				{
					limitterFlagsFrom32.Add(tmpMemList[i].LimitterStatusList[flagIndex]);
				}
				GameDataUtil.SaveBoolList(listKey + i + "_26", limitterFlags);
				GameDataUtil.SaveBoolList(listKey + i + "_27", limitterFlagsFrom32);
			}
		}
		PlayerPrefs.SetInt(keyCoach, Coach);															// コーチ
		PlayerPrefs.SetInt(keyManager, Manager);														// 監督
		// A flat int list: a count key, then items at "ChoseMember" plus the index.
		PlayerPrefs.SetInt(keyCycleMemberCount, CycleMemberList.Count);									// ローテ人数
		for(var i = 0; i < CycleMemberList.Count; i++)
		{
			PlayerPrefs.SetInt(keyCycleMemberList + i, CycleMemberList[i]);								// ローテ
		}
		PlayerPrefs.SetInt(keyStarMemberScoutCount, StarMemberScoutCount);								// スター補強カウント
		// Packs CycleCoachList into 32-flag chunks under keys "CoachList0", "CoachList1" and so
		// on. Each chunk is written once it fills, and a shorter leftover is written after the
		// loop. With 36 flags, chunk 0 gets 32 and chunk 1 gets 4, which matches the two chunks
		// Load reads back.
		List<bool> cycleCoachChunk = new List<bool>();
		int cycleCoachChunkIndex = 0;
		foreach(bool cycleCoachFlag in CycleCoachList)
		{
			cycleCoachChunk.Add(cycleCoachFlag);
			if(32 == cycleCoachChunk.Count)
			{
				GameDataUtil.SaveBoolList(keyCycleCoachList + cycleCoachChunkIndex, cycleCoachChunk);
				cycleCoachChunk = new List<bool>();
				cycleCoachChunkIndex++;
			}
		}
		// Writes the final partial chunk. When the count is an exact multiple of 32, this is
		// skipped and no empty chunk is saved.
		if(0 < cycleCoachChunk.Count)
		{
			GameDataUtil.SaveBoolList(keyCycleCoachList + cycleCoachChunkIndex, cycleCoachChunk);
		}
		// Same 32-flag chunking as the coach list, under keys "ManagerList0", "ManagerList1" and
		// so on.
		List<bool> cycleManagerChunk = new List<bool>();
		int cycleManagerChunkIndex = 0;
		foreach(bool cycleManagerFlag in CycleManagerList)
		{
			cycleManagerChunk.Add(cycleManagerFlag);
			if(32 == cycleManagerChunk.Count)
			{
				GameDataUtil.SaveBoolList(keyCycleManagerList + cycleManagerChunkIndex, cycleManagerChunk);
				cycleManagerChunk = new List<bool>();
				cycleManagerChunkIndex++;
			}
		}
		if(0 < cycleManagerChunk.Count)
		{
			GameDataUtil.SaveBoolList(keyCycleManagerList + cycleManagerChunkIndex, cycleManagerChunk);
		}
		// Repeats the value already written for ScoutList in the member loop, case 4. Both writes
		// store the same count.
		PlayerPrefs.SetInt(keyScoutCount, ScoutList.Count);												// スカウト人数
		// Chunks the coach scout flags 32 at a time, under keys "CoachScoutList0" and so on. Load
		// reads two chunks and keeps the first 36 flags.
		List<bool> coachScoutChunk = new List<bool>();
		int coachScoutChunkIndex = 0;
		foreach(bool coachScoutFlag in CoachScoutList)
		{
			coachScoutChunk.Add(coachScoutFlag);
			if(32 == coachScoutChunk.Count)
			{
				GameDataUtil.SaveBoolList(keyCoachScoutList + coachScoutChunkIndex, coachScoutChunk);
				coachScoutChunk = new List<bool>();
				coachScoutChunkIndex++;
			}
		}
		if(0 < coachScoutChunk.Count)
		{
			GameDataUtil.SaveBoolList(keyCoachScoutList + coachScoutChunkIndex, coachScoutChunk);
		}
		// Same chunking for the manager scout flags. Load restores the first 36.
		List<bool> managerScoutChunk = new List<bool>();
		int managerScoutChunkIndex = 0;
		foreach(bool managerScoutFlag in ManagerScoutList)
		{
			managerScoutChunk.Add(managerScoutFlag);
			if(32 == managerScoutChunk.Count)
			{
				GameDataUtil.SaveBoolList(keyManagerScoutList + managerScoutChunkIndex, managerScoutChunk);
				managerScoutChunk = new List<bool>();
				managerScoutChunkIndex++;
			}
		}
		if(0 < managerScoutChunk.Count)
		{
			GameDataUtil.SaveBoolList(keyManagerScoutList + managerScoutChunkIndex, managerScoutChunk);
		}

		// Bools are stored as 1 for true and 0 for false. Load maps 0 or a missing key to false
		// and any other value to true.
		PlayerPrefs.SetInt(keySponser, Sponser == true? 1: 0);											// スポンサー
		// Saved whole under one key, not chunked. Load takes only the first MatchTitleList.Count
		// flags, which is five.
		GameDataUtil.SaveBoolList(keyMatchEventResult, MatchEventResultList);							// 試合結果
		PlayerPrefs.SetInt(keySNSShareCount, SNSShareCount);											// SNSシェアカウント
		// The member collection uses the same 32-flag chunking. Load works out its chunk count
		// from ConstValue.MemberCount rather than from anything stored here.
		List<bool> memberCollectionChunk = new List<bool>();
		int memberCollectionChunkIndex = 0;
		foreach(bool memberCollectionFlag in MemberCollectionList)
		{
			memberCollectionChunk.Add(memberCollectionFlag);
			if(32 == memberCollectionChunk.Count)
			{
				GameDataUtil.SaveBoolList(keyMemberCollectionList + memberCollectionChunkIndex, memberCollectionChunk);
				memberCollectionChunk = new List<bool>();
				memberCollectionChunkIndex++;
			}
		}
		if(0 < memberCollectionChunk.Count)
		{
			GameDataUtil.SaveBoolList(keyMemberCollectionList + memberCollectionChunkIndex, memberCollectionChunk);
		}
		// Coach collection flags in 32-flag chunks. Load reads two chunks and keeps 36 flags.
		List<bool> coachCollectionChunk = new List<bool>();
		int coachCollectionChunkIndex = 0;
		foreach(bool coachCollectionFlag in CoachCollectionList)
		{
			coachCollectionChunk.Add(coachCollectionFlag);
			if(32 == coachCollectionChunk.Count)
			{
				GameDataUtil.SaveBoolList(keyCoachCollectionList + coachCollectionChunkIndex, coachCollectionChunk);
				coachCollectionChunk = new List<bool>();
				coachCollectionChunkIndex++;
			}
		}
		if(0 < coachCollectionChunk.Count)
		{
			GameDataUtil.SaveBoolList(keyCoachCollectionList + coachCollectionChunkIndex, coachCollectionChunk);
		}
		// Manager collection flags, chunked the same way. Load likewise keeps 36 flags from two
		// chunks.
		List<bool> managerCollectionChunk = new List<bool>();
		int managerCollectionChunkIndex = 0;
		foreach(bool managerCollectionFlag in ManagerCollectionList)
		{
			managerCollectionChunk.Add(managerCollectionFlag);
			if(32 == managerCollectionChunk.Count)
			{
				GameDataUtil.SaveBoolList(keyManagerCollectionList + managerCollectionChunkIndex, managerCollectionChunk);
				managerCollectionChunk = new List<bool>();
				managerCollectionChunkIndex++;
			}
		}
		if(0 < managerCollectionChunk.Count)
		{
			GameDataUtil.SaveBoolList(keyManagerCollectionList + managerCollectionChunkIndex, managerCollectionChunk);
		}
		// A single unchunked key. Load keeps the first 16 flags.
		GameDataUtil.SaveBoolList(keyTitleCollectionList, TitleCollectionList);											// タイトルコレクション

		// Count key first, then one int per index at "TrainingLevelList0", "TrainingLevelList1"
		// and so on.
		PlayerPrefs.SetInt(keyTrainingLevelCount, TrainingLevelList.Count);												// 練習レベル人数
		for(var i = 0; i < TrainingLevelList.Count; i++)
		{
			PlayerPrefs.SetInt(keyTrainingLevelList + i, TrainingLevelList[i]);											// 練習レベル
		}
		PlayerPrefs.SetInt(keyConsentPolicy, ConsentPolicy == true? 1: 0);												// プライバシーポリシー
		PlayerPrefs.SetInt(keyIsContinue, IsContinue == true? 1: 0);													// コンティニュー
		// The four my-team lists use a shorter record than the squad lists. There is no grade or
		// Rot, so the statuses start at "_3".
		for(var myTeamListIndex = 0; myTeamListIndex < 4; myTeamListIndex++)
		{
			string myTeamCountKey;
			string myTeamListKey;
			List<MemberData> tmpMemList;
			switch (myTeamListIndex)
			{
			case 0:
				myTeamCountKey	= keyMyTeamFielderCount;
				myTeamListKey	= keyMyTeamFielderList;
				tmpMemList	= MyTeamFielderList;
				break;
			case 1:
				myTeamCountKey	= keyMyTeamPitcherCount;
				myTeamListKey	= keyMyTeamPitcherList;
				tmpMemList	= MyTeamPitcherList;
				break;
			case 2:
				myTeamCountKey	= keyMyTeamSubMember1Count;
				myTeamListKey	= keyMyTeamSubMember1List;
				tmpMemList	= MyTeamSubMember1List;
				break;
			case 3:
				myTeamCountKey	= keyMyTeamSubMember2Count;
				myTeamListKey	= keyMyTeamSubMember2List;
				tmpMemList	= MyTeamSubMember2List;
				break;
			default:
				continue;
			}
			PlayerPrefs.SetInt(myTeamCountKey, tmpMemList.Count);
			for(var i = 0; i < tmpMemList.Count; i++)
			{
				// Layout: "_1" SerialId, "_2" Position, "_3" to "_22" the 20 statuses, then "_26"
				// and "_27" for the limiter flags, the same as the squad lists.
				PlayerPrefs.SetInt(myTeamListKey + i + "_1", tmpMemList[i].SerialId);
				PlayerPrefs.SetInt(myTeamListKey + i + "_2", tmpMemList[i].Position);
				for(var status = 0; status < 20; status++)
				{
					// For example, status 0 of the first my-team fielder goes to
					// "MyTeamFielderList0_3", and status 19 goes to "MyTeamFielderList0_22".
					PlayerPrefs.SetString(myTeamListKey + i + "_" + (status + 3), Convert.ToString(tmpMemList[i].StatusList[status]));
				}
				// Same split as the squad lists: at least 32 flags are required, the first 32 go
				// to "_26" and the remainder to "_27".
				List<bool> limitterFlags = new List<bool>();
				for(var flagIndex = 0; flagIndex < 32; flagIndex++)
				{
					limitterFlags.Add(tmpMemList[i].LimitterStatusList[flagIndex]);
				}
				List<bool> limitterFlagsFrom32 = new List<bool>();
				for(var flagIndex = 32; flagIndex < tmpMemList[i].LimitterStatusList.Count; flagIndex++)
				{
					limitterFlagsFrom32.Add(tmpMemList[i].LimitterStatusList[flagIndex]);
				}
				GameDataUtil.SaveBoolList(myTeamListKey + i + "_26", limitterFlags);
				GameDataUtil.SaveBoolList(myTeamListKey + i + "_27", limitterFlagsFrom32);
			}
		}
		PlayerPrefs.SetString(keyLastScoreBaseValue, Convert.ToString(LastScoreBaseValue));									// 最終結果スコア基礎値
		PlayerPrefs.SetInt(keyLastScoreAchievementCount, LastScoreAchievementList.Count);									// 最終結果スコア体得人数
		for(var i = 0; i < LastScoreAchievementList.Count; i++)
		{
			PlayerPrefs.SetInt(keyLastScoreAchievementList + i, LastScoreAchievementList[i]);						// 最終結果スコア体得
		}
		PlayerPrefs.SetInt(keyLastPoint, LastPoint);																		// 最終結果ポイント
		PlayerPrefs.SetInt(keyIsScoutEvent, IsScoutEvent == true? 1: 0);													// スカウト中選択フラグ
		PlayerPrefs.SetInt(keyEnemyTeamId, EnemyTeamId);																	// 敵チームID
		PlayerPrefs.SetInt(keyPlayBGM, PlayBGM == true? 1: 0);																// BGM再生
		PlayerPrefs.SetInt(keyPlaySE, PlaySE == true? 1: 0);																// SE再生
		PlayerPrefs.SetInt(keyPreviousScenesId, PreviousScenesId);															// 前シーンID
		PlayerPrefs.SetInt(keyCurrentScenesId, CurrentScenesId);															// 現在シーンID
		PlayerPrefs.SetInt(keyIsSetDefaultMemberData, IsSetDefaultMemberData == true? 1: 0);								// 初期選手情報フラグ
		PlayerPrefs.SetInt(keyIsEndTraining, IsEndTraining == true? 1: 0);													// 練習終了フラグ
		PlayerPrefs.SetInt(keyIsEndMatch, IsEndMatch == true? 1: 0);														// 試合終了フラグ
		PlayerPrefs.SetInt(keyIsMatchWin, IsMatchWin == true? 1: 0);														// 試合勝利フラグ
		PlayerPrefs.SetInt(keyIsCheckRotInMatchScene, IsCheckRotInMatchScene == true? 1: 0);								// 試合シーンでローテ情報を取得したか
		PlayerPrefs.SetInt(keyIsEndEvent, IsEndEvent == true? 1: 0);														// 試合イベント終了フラグ
		PlayerPrefs.SetInt(keyIsMoveMatchScene, IsMoveMatchScene == true? 1: 0);											// 試合シーンへ遷移するフラグ
		PlayerPrefs.SetInt(keyIsRandomEvent, IsRandomEvent == true? 1: 0);													// ランダムイベント結果フラグ
		PlayerPrefs.SetInt(keyIsSelectDraftMember, IsSelectDraftMember == true? 1: 0);										// ドラフト中フラグ
		PlayerPrefs.SetInt(keyDraftMemberListId, DraftMemberListId);														// ドラフト候補選手リストID
		PlayerPrefs.SetInt(keyDraftMemberIndex, DraftMemberIndex);															// ドラフト候補選手Index
		PlayerPrefs.SetInt(keyIsShereEndingTwitter, IsShereEndingTwitter == true? 1: 0);									// 結果画面シェアボタンを押したかフラグ（twitter）
		PlayerPrefs.SetInt(keyIsShereEndingFacebook, IsShereEndingFacebook == true? 1: 0);									// 結果画面シェアボタンを押したかフラグ（facebook）
		PlayerPrefs.SetInt(keyIsShereEndingLine, IsShereEndingLine == true? 1: 0);											// 結果画面シェアボタンを押したかフラグ（line）
		PlayerPrefs.SetInt(keySnsBonusPoint, SnsBonusPoint);																// おまけ継続ポイント
		PlayerPrefs.SetInt(keyIsContinueScene, IsContinueScene == true? 1: 0);												// コンティニューシーンへ遷移するフラグ
		PlayerPrefs.SetInt(keyMatchGetPoint, MatchGetPoint);																// 試合に勝った時に加算されるポイント
		// Count key first, then one int per index.
		PlayerPrefs.SetInt(keyScoutMemberElapsedTurnCount, ScoutMemberElapsedTurnList.Count);								// スカウトメンバーの加入ターン
		for(var i = 0; i < ScoutMemberElapsedTurnList.Count; i++)
		{
			PlayerPrefs.SetInt(keyScoutMemberElapsedTurnList + i, ScoutMemberElapsedTurnList[i]);							// スカウトメンバーの加入ターン
		}
		PlayerPrefs.SetInt(keyIsFirstEnding, IsFirstEnding == true? 1: 0);													// 初回エンディング
		PlayerPrefs.SetInt(keyIsFirstEvaluationA, IsFirstEvaluationA == true? 1: 0);										// 初めて評価Aを取ったフラグ
		// Each optional time below is written only when it has a value. Setting one back to null
		// leaves the previously stored time in place, and Load will still find it.
		if(FirstEnterClubroomTime != null)
		{
			GameDataUtil.SaveDateTimeData(keyFirstEnterClubroomTime, FirstEnterClubroomTime);								// 初めて部室画面悪態が有効になった時刻
		}
		PlayerPrefs.SetInt(keyEnterClubroomRemainTurn, EnterClubroomRemainTurn);											// 部室画面悪態までの残りターン
		if(PreShowMovieTime != null)
		{
			GameDataUtil.SaveDateTimeData(keyPreShowMovieTime, PreShowMovieTime);											// 前回の予告動画の表示時刻
		}
		PlayerPrefs.SetInt(keyShowMovieRemainTurn, ShowMovieRemainTurn);													// 次の予告動画表示までの残りターン
		PlayerPrefs.SetInt(keyMaxStamina, MaxStamina);																		// スタミナ最大値
		PlayerPrefs.SetInt(keyCurrentStamina, CurrentStamina);																// 現在のスタミナ
		if(FirstStaminaLostTime != null)
		{
			GameDataUtil.SaveDateTimeData(keyFirstStaminaLostTime, FirstStaminaLostTime);									// 最初にスタミナが失われた時刻
		}
		PlayerPrefs.SetInt(keyRoundCount, RoundCount);																		// 何周目か
		if(LastGetLoginBonusDay != null)
		{
			GameDataUtil.SaveDateTimeData(keyLastLoginGetBonusDay, LastGetLoginBonusDay);									// ログインボーナスを最後に取得した日
		}
		PlayerPrefs.SetInt(keyElapsedDay, ElapsedDay);																		// 経過日数
		PlayerPrefs.SetInt(keyReadTodayCampaign, ReadTodayCampaign == true? 1: 0);											// 今日のキャンペーンを表示したかフラグ
		PlayerPrefs.SetInt(keyShowTutorial, ShowTutorial == true? 1: 0);													// チュートリアル進行中フラグ
		GameDataUtil.SaveBoolList(keyTutorialUnlockList, TutorialUnlockList);												// チュートリアル開放フラグリスト
		// Every element is passed to SaveDateTimeData, including null ones. Load reads the same
		// number back through LoadDateTimeData.
		PlayerPrefs.SetInt(keyItemPopupTimeCount, ItemPopupTimeList.Count);													// アイテム説明ポップアップ表示時刻リストの要素数
		for(var i = 0; i < ItemPopupTimeList.Count; i++)
		{
			GameDataUtil.SaveDateTimeData(keyItemPopupTimeList + i, ItemPopupTimeList[i]);									// アイテム説明ポップアップ表示時刻リスト
		}
		PlayerPrefs.SetInt(keyIsGotoDraftScene, IsGotoDraftScene == true? 1: 0);											// ドラフトシーンへ遷移するフラグ
		// Each event uses numbered sub-keys: "_1" to "_4" for ints that are always written, "_5"
		// and "_6" only when they have a value, "_7" to "_9" for text encoded as Base64 of UTF-8,
		// and "_10" for MatchAttribute.
		PlayerPrefs.SetInt(keyEventListCount, EventList.Count);																// イベント履歴リストの要素数
		var eventIndex = 0;
		foreach(EventEntity ee in EventList)
		{
			PlayerPrefs.SetInt(keyEventList + eventIndex + "_1", ee.SerialId);													// イベント履歴リスト
			PlayerPrefs.SetInt(keyEventList + eventIndex + "_2", ee.HappenTurn);												// イベント履歴リスト
			PlayerPrefs.SetInt(keyEventList + eventIndex + "_3", ee.EventId);													// イベント履歴リスト
			PlayerPrefs.SetInt(keyEventList + eventIndex + "_4", ee.Condition);												// イベント履歴リスト
			// A null JudgeTurn or EnemyTeamId writes nothing. Load then reads 0, or a value left
			// at the same event index by an earlier save.
			if(ee.JudgeTurn != null){
				PlayerPrefs.SetInt(keyEventList + eventIndex + "_5", (int)ee.JudgeTurn);										// イベント履歴リスト
			}
			if(ee.EnemyTeamId != null){
				PlayerPrefs.SetInt(keyEventList + eventIndex + "_6", (int)ee.EnemyTeamId);										// イベント履歴リスト
			}
			if(ee.MatchAttribute != null){
				PlayerPrefs.SetInt(keyEventList + eventIndex + "_10", (int)ee.MatchAttribute);									// イベント履歴リスト
			}else{
				// Unlike the other optional fields, a null MatchAttribute deletes its key. Load
				// checks HasKey, so the value stays unset instead of turning into 0.
				PlayerPrefs.DeleteKey(keyEventList + eventIndex + "_10");
			}
			if(ee.EventName != null)
			{
				// Text is stored as Base64 of its UTF-8 bytes. A null name writes nothing, so a
				// value stored earlier at this index stays.
				PlayerPrefs.SetString(keyEventList + eventIndex + "_7", Convert.ToBase64String(Encoding.GetEncoding("UTF-8").GetBytes(ee.EventName)));						// イベント履歴リスト
			}
			if(ee.Message != null)
			{
				PlayerPrefs.SetString(keyEventList + eventIndex + "_8", Convert.ToBase64String(Encoding.GetEncoding("UTF-8").GetBytes(ee.Message)));						// イベント履歴リスト
			}
			if(ee.PictureId != null)
			{
				PlayerPrefs.SetString(keyEventList + eventIndex + "_9", Convert.ToBase64String(Encoding.GetEncoding("UTF-8").GetBytes(ee.PictureId)));					// イベント履歴リスト
			}
			eventIndex++;
		}

		// MatchResultList is stored in 32-flag chunks. With one flag per MatchTurnList entry (56),
		// chunk 0 holds 32 flags and chunk 1 holds 24.
		List<bool> matchResultChunk = new List<bool>();
		int matchResultChunkIndex = 0;
		foreach(bool matchResultFlag in MatchResultList)
		{
			matchResultChunk.Add(matchResultFlag);
			if(32 == matchResultChunk.Count)
			{
				GameDataUtil.SaveBoolList(keyMatchResultList + matchResultChunkIndex, matchResultChunk);
				matchResultChunk = new List<bool>();
				matchResultChunkIndex++;
			}
		}
		if(0 < matchResultChunk.Count)
		{
			GameDataUtil.SaveBoolList(keyMatchResultList + matchResultChunkIndex, matchResultChunk);
		}
		PlayerPrefs.SetInt(keyLoginBonusFacilityPoint, LoginBonusFacilityPoint);											// ログインボーナス設備改修ポイント
		PlayerPrefs.SetInt(keyLoginBonusPoint, LoginBonusPoint);															// ログインボーナスポイント
		PlayerPrefs.SetInt(keyIsGetCollectionCompleteReward, IsGetCollectionCompleteReward == true? 1: 0);					// コレクションコンプリート報酬取
		PlayerPrefs.SetInt(keyIsGetCpuMatchWinReward5, IsGetCpuMatchWinReward5 == true? 1: 0);								// CPU5連続勝利報酬取得
		PlayerPrefs.SetInt(keyIsGetCpuMatchWinReward9, IsGetCpuMatchWinReward9 == true? 1: 0);								// CPU9連続勝利報酬取得
		PlayerPrefs.SetInt(keyIsSetFirstClubroomCount, IsSetFirstClubroomCount == true? 1: 0);								// 初回クラブカウント済み
		GameDataUtil.SaveBoolList(keyCpuMatchUnlockList, CpuMatchUnlockList);												// CPU戦開放状況
		// The key is built from a string literal plus the index, from
		// "BonusTrainingLevelUpPointList_0" to "_5". The six slots follow the order given in the
		// property comment.
		for(var trainingType = 0; trainingType < 6; trainingType++)
		{
			PlayerPrefs.SetInt("BonusTrainingLevelUpPointList_" + trainingType, BonusTrainingLevelUpPointList[trainingType]);		// （守備、走塁、バント、打撃、ストレート、変化球）
		}
		// Count key followed by one int per index.
		PlayerPrefs.SetInt(keyUsedMemberIdCount, UsedMemberIdList.Count);													// 登場済み選手カウント
		for(var i = 0; i < UsedMemberIdList.Count; i++)
		{
			PlayerPrefs.SetInt(keyUsedMemberIdList + i, UsedMemberIdList[i]);												// 登場済み選手Id
		}
		// Each string is stored as Base64 of its UTF-8 bytes, with its count under a separate key.
		// The two lists that follow use the same scheme.
		PlayerPrefs.SetInt(keyRotInfomationCount, RotInfomationList.Count);													// Rot情報カウント
		for(var i = 0; i < RotInfomationList.Count; i++)
		{
			PlayerPrefs.SetString(keyRotInfomationList + i, Convert.ToBase64String(Encoding.GetEncoding("UTF-8").GetBytes(RotInfomationList[i])));	// Rot情報リスト
		}
		PlayerPrefs.SetInt(keyRotInfomation2Count, RotInfomation2List.Count);												// Rot情報カウント2
		for(var i = 0; i < RotInfomation2List.Count; i++)
		{
			PlayerPrefs.SetString(keyRotInfomation2List + i, Convert.ToBase64String(Encoding.GetEncoding("UTF-8").GetBytes(RotInfomation2List[i])));	// Rot情報リスト2
		}
		PlayerPrefs.SetInt(keyLimitBreakImfomationCount, LimitBreakImfomationList.Count);									// リミットブレイク実施情報カウント
		for(var i = 0; i < LimitBreakImfomationList.Count; i++)
		{
			PlayerPrefs.SetString(keyLimitBreakImfomationList + i, Convert.ToBase64String(Encoding.GetEncoding("UTF-8").GetBytes(LimitBreakImfomationList[i])));	// リミットブレイク実施情報リスト
		}
		if(FirstMatchTime != null)
		{
			GameDataUtil.SaveDateTimeData(keyFirstMatchTime, FirstMatchTime);						// 初めて試合画面遷移した時刻
		}
		// One flush after all the writes. Until this point, Unity may hold the new values only in
		// memory.
		PlayerPrefs.Save();
	}

	/// <summary>
	/// ゲームデータをプレイヤープレファレンスから読み込む
	/// </summary>
	public void Load()
	{
		// Matches IsFirstPlay's inverted storage: 0 means a first play. An absent key is also
		// treated as a first play, which is the case after DataClear.
		if(PlayerPrefs.HasKey(keyFirstPlay))
		{
			var firstPlay = PlayerPrefs.GetInt(keyFirstPlay);
			if(firstPlay.Equals(0))
			{
				FirstPlay = true;
			}
			else
			{
				FirstPlay = false;
			}
		}
		else
		{
			// プレファレンスに値がなければ初プレイ
			FirstPlay = true;
		}
		// Assigned unconditionally, so StartTime becomes whatever LoadDateTimeData returns for a
		// missing key.
		StartTime = GameDataUtil.LoadDateTimeData(keyStartTime);
		Turn = PlayerPrefs.GetInt(keyTurn, 0);														// ターン
		Point = PlayerPrefs.GetInt(keyPoint, 0);													// ポイント
		Ticket = PlayerPrefs.GetInt(keyTicket, 0);													// ポイント
		// Mirrors Save's eight cases and key layout. Each list is built locally and assigned to
		// its property only after all of its members have been read.
		for(var index = 0; index < 8; index++)
		{
			MemberData memberData;
			string countKey;
			string listKey;
			var memberCount = 0;
			List<MemberData> memberList = new List<MemberData>();
			switch(index)
			{
			case 0:
				countKey	= keyFielderCount;
				listKey		= keyFielderList;
				break;
			case 1:
				countKey	= keyPitcherCount;
				listKey		= keyPitcherList;
				break;
			case 2:
				countKey	= keySubMember1Count;
				listKey		= keySubMember1List;
				break;
			case 3:
				countKey	= keySubMember2Count;
				listKey		= keySubMember2List;
				break;
			case 4:
				countKey	= keyScoutCount;
				listKey		= keyScoutList;
				break;
			case 5:
				countKey	= keyDeleteMemberCount;
				listKey		= keyDeleteMemberList;
				break;
			case 6:
				countKey	= keyRewardMyTeamMemberCount;
				listKey		= keyRewardMyTeamMemberList;
				break;
			case 7:
				countKey	= keyRewardMemberCount;
				listKey		= keyDuplicateMemberList;
				break;
			default:
				continue;
			}
			// A missing count gives 0, which leaves the rebuilt list empty.
			memberCount = PlayerPrefs.GetInt(countKey, 0);
			for(var i = 0; i < memberCount; i++)
			{
				memberData = new MemberData();
				memberData.SerialId		= PlayerPrefs.GetInt(listKey + i + "_1", 0);
				memberData.Position		= PlayerPrefs.GetInt(listKey + i + "_2", 0);
				memberData.Grade		= PlayerPrefs.GetInt(listKey + i + "_3", 0);
				// Save stores only Rot, so both PreRot and Rot come from "_4" and start out equal.
				memberData.PreRot		= PlayerPrefs.GetInt(listKey + i + "_4", 0);
				memberData.Rot			= PlayerPrefs.GetInt(listKey + i + "_4", 0);
				for(var status = 0; status < 20; status++)
				{
					// Missing statuses default to "0" and parse to 0.0. Exactly 20 values are
					// appended, from keys "_5" to "_24".
					memberData.StatusList.Add(Convert.ToDouble(PlayerPrefs.GetString(listKey + i + "_" + (status + 5), "0")));
				}

				// The first part of the limiter flags comes back as the list stored under "_26".
				// The loop below then appends 20 flags taken from the "_27" list.
				memberData.LimitterStatusList = GameDataUtil.LoadBoolList(listKey + i + "_26");
				for(var flagIndex = 0; flagIndex < 20; flagIndex++)
				{
					// Reloads the _27 list on every pass, 20 reads per member, and uses only the
					// value at index flagIndex.
					memberData.LimitterStatusList.Add(GameDataUtil.LoadBoolList(listKey + i + "_27")[flagIndex]);
				}
				memberList.Add(memberData);
			}
			// Routes the rebuilt list to the property picked by the same index that selected the
			// keys above.
			switch(index)
			{
			case 0:
				FielderList		= memberList;
				break;
			case 1:
				PitcherList		= memberList;
				break;
			case 2:
				SubMember1List	= memberList;
				break;
			case 3:
				SubMember2List	= memberList;
				break;
			case 4:
				ScoutList		= memberList;
				break;
			case 5:
				DeleteMemberList	= memberList;
				break;
			case 6:
				RewardMyTeamMemberList	= memberList;
				break;
			case 7:
				DuplicateMemberList	= memberList;
				break;
			default:
				break;
			}
		}
		Coach			= PlayerPrefs.GetInt(keyCoach, 0);											// コーチ
		Manager			= PlayerPrefs.GetInt(keyManager, 0);										// 監督
		CycleMemberList	= new List<int>();
		// Both the count and the loop index are declared in the for header. A missing count gives
		// 0, which leaves the list empty.
		for(int cycleMemberCount = PlayerPrefs.GetInt(keyCycleMemberCount, 0), i = 0; i < cycleMemberCount; i++)	// ローテ人数
		{
			CycleMemberList.Add(PlayerPrefs.GetInt(keyCycleMemberList + i, 0));						// ローテ
		}
		StarMemberScoutCount = PlayerPrefs.GetInt(keyStarMemberScoutCount, 0);						// スター補強カウント
		// Reads Math.Ceiling(36 / 32.0) = 2 chunks, "CoachList0" and "CoachList1", joins them, and
		// keeps the first 36 flags. This indexing relies on the chunks supplying at least 36
		// flags.
		var cycleCoachChunkIndex = 0;
		List<bool> cycleCoachFlags = new List<bool>();
		for(var i = 0; i < Math.Ceiling(36 / 32.0); i++)											//	ローテ用コーチリスト生成
		{
			var cycleCoachChunk = GameDataUtil.LoadBoolList(keyCycleCoachList + cycleCoachChunkIndex);
			foreach(var cycleCoachFlag in cycleCoachChunk)
			{
				cycleCoachFlags.Add(cycleCoachFlag);
			}
			cycleCoachChunkIndex++;
		}
		// Exactly 36 entries, whatever size the list had when it was saved.
		CycleCoachList = new List<bool>();
		for(var i = 0; i < 36; i++)
		{
			CycleCoachList.Add(cycleCoachFlags[i]);
		}

		// Same two-chunk read and 36-flag cut for the manager rotation flags.
		var cycleManagerChunkIndex = 0;
		List<bool> cycleManagerFlags = new List<bool>();
		for(var j = 0; j < Math.Ceiling(36 / 32.0); j++)											//	ローテ用監督リスト生成
		{
			var cycleManagerChunk = GameDataUtil.LoadBoolList(keyCycleManagerList + cycleManagerChunkIndex);
			foreach(var cycleManagerFlag in cycleManagerChunk)
			{
				cycleManagerFlags.Add(cycleManagerFlag);
			}
			cycleManagerChunkIndex++;
		}
		CycleManagerList = new List<bool>();
		for(var k = 0; k < 36; k++)
		{
			CycleManagerList.Add(cycleManagerFlags[k]);
		}

		// Two chunks of coach scout flags, joined and then cut to 36.
		var coachScoutChunkIndex = 0;
		List<bool> coachScoutFlags = new List<bool>();
		for(var i = 0; i < Math.Ceiling(36 / 32.0); i++)											// スカウトコーチリスト生成
		{
			var coachScoutChunk = GameDataUtil.LoadBoolList(keyCoachScoutList + coachScoutChunkIndex);
			foreach(var coachScoutFlag in coachScoutChunk)
			{
				coachScoutFlags.Add(coachScoutFlag);
			}
			coachScoutChunkIndex++;
		}
		CoachScoutList = new List<bool>();
		for(var i = 0; i < 36; i++)
		{
			CoachScoutList.Add(coachScoutFlags[i]);
		}

		// Two chunks of manager scout flags, joined and then cut to 36.
		var managerScoutChunkIndex = 0;
		List<bool> managerScoutFlags = new List<bool>();
		for(var j = 0; j < Math.Ceiling(36 / 32.0); j++)											// スカウト監督リスト生成
		{
			var managerScoutChunk = GameDataUtil.LoadBoolList(keyManagerScoutList + managerScoutChunkIndex);
			foreach(var managerScoutFlag in managerScoutChunk)
			{
				managerScoutFlags.Add(managerScoutFlag);
			}
			managerScoutChunkIndex++;
		}
		ManagerScoutList = new List<bool>();
		for(var k = 0; k < 36; k++)
		{
			ManagerScoutList.Add(managerScoutFlags[k]);
		}

		// GetInt with no default gives 0 for a missing key, so an absent flag loads as false. The
		// flags below follow the same rule.
		if(0 == PlayerPrefs.GetInt(keySponser))														// スポンサー
		{
			Sponser = false;
		}
		else
		{
			Sponser = true;
		}

		// One unchunked list from which the first MatchTitleList.Count flags are kept, five with
		// the constructor's table.
		var matchEventResultFlags = GameDataUtil.LoadBoolList(keyMatchEventResult);					// 試合結果
		MatchEventResultList = new List<bool>();
		for(var l = 0; l < MatchTitleList.Count; l++)
		{
			MatchEventResultList.Add(matchEventResultFlags[l]);
		}
		SNSShareCount		= PlayerPrefs.GetInt(keySNSShareCount, 0);								// SNSシェアカウント
		var memberCollectionChunkIndex			= 0;
		var memberCollectionFlags 			= new List<bool>();
		// The chunk count comes from ConstValue.MemberCount. For example, a count of 100 reads
		// Math.Ceiling(100 / 32.0) = 4 chunks, "MemberCollectionList0" to "3", and keeps 100
		// flags.
		for(var i = 0; i < Math.Ceiling(ConstValue.MemberCount / 32.0); i++)											// 選手コレクションリスト生成
		{
			var memberCollectionChunk 	= GameDataUtil.LoadBoolList(keyMemberCollectionList + memberCollectionChunkIndex);				// プレイヤープレファレンスに値がなければ初期値falseを返却
			foreach(var memberCollectionFlag in memberCollectionChunk)
			{
				memberCollectionFlags.Add(memberCollectionFlag);
			}
			memberCollectionChunkIndex++;
		}
		MemberCollectionList = new List<bool>();
		// Sized to exactly MemberCount entries, so the list length follows the constant, not the
		// saved data.
		for(var i = 0; i < ConstValue.MemberCount; i++)
		{
			MemberCollectionList.Add(memberCollectionFlags[i]);
		}

		var coachCollectionChunkIndex = 0;
		List<bool> coachCollectionFlags = new List<bool>();
		for(var i = 0; i < Math.Ceiling(36 / 32.0); i++)											// コーチコレクションリスト生成
		{
			var coachCollectionChunk = GameDataUtil.LoadBoolList(keyCoachCollectionList + coachCollectionChunkIndex);
			foreach(var coachCollectionFlag in coachCollectionChunk)
			{
				coachCollectionFlags.Add(coachCollectionFlag);
			}
			coachCollectionChunkIndex++;
		}
		CoachCollectionList = new List<bool>();
		for(var i = 0; i < 36; i++)
		{
			CoachCollectionList.Add(coachCollectionFlags[i]);
		}

		var managerCollectionChunkIndex = 0;
		List<bool> managerCollectionFlags = new List<bool>();
		for(var i = 0; i < Math.Ceiling(36 / 32.0); i++)											// 監督コレクションリスト生成
		{
			var managerCollectionChunk = GameDataUtil.LoadBoolList(keyManagerCollectionList + managerCollectionChunkIndex);
			foreach(var managerCollectionFlag in managerCollectionChunk)
			{
				managerCollectionFlags.Add(managerCollectionFlag);
			}
			managerCollectionChunkIndex++;
		}
		ManagerCollectionList = new List<bool>();
		for(var i = 0; i < 36; i++)
		{
			ManagerCollectionList.Add(managerCollectionFlags[i]);
		}

		// Keeps the first 16 flags from a single unchunked key.
		TitleCollectionList = new List<bool>();																	// タイトルコレクションリスト生成
		var titleCollectionFlags = GameDataUtil.LoadBoolList(keyTitleCollectionList);
		for(var i = 0; i < 16; i++)
		{
			TitleCollectionList.Add(titleCollectionFlags[i]);
		}

		TrainingLevelList = new List<int>();
		// No default is given, so a missing count reads as 0 and the list stays empty.
		for(int trainingLevelCount = PlayerPrefs.GetInt(keyTrainingLevelCount), i = 0; i < trainingLevelCount; i++)	// 練習レベル読み込み
		{
			TrainingLevelList.Add(PlayerPrefs.GetInt(keyTrainingLevelList + i, 0));					// 練習レベル
		}

		if(0 == PlayerPrefs.GetInt(keyConsentPolicy))												// プライバシーポリシー
		{
			ConsentPolicy	= false;
		}
		else
		{
			ConsentPolicy	= true;
		}
		if(0 == PlayerPrefs.GetInt(keyIsContinue))													// コンティニュー
		{
			IsContinue		= false;
		}
		else
		{
			IsContinue		= true;
		}

		// Mirrors Save's four my-team cases. These records have no Grade, Rot or PreRot, so only
		// SerialId, Position, the statuses and the limiter flags are restored.
		for(var myTeamListIndex = 0; myTeamListIndex < 4; myTeamListIndex++)
		{
			string	myTeamCountKey;
			string	myTeamListKey;
			var	myTeamMemberCount	= 0;
			MemberData	myTeamMemberData;
			List<MemberData> myTeamMemberList = new List<MemberData>();
			switch (myTeamListIndex)
			{
			case 0:
				myTeamCountKey	= keyMyTeamFielderCount;
				myTeamListKey	= keyMyTeamFielderList;
				break;
			case 1:
				myTeamCountKey	= keyMyTeamPitcherCount;
				myTeamListKey	= keyMyTeamPitcherList;
				break;
			case 2:
				myTeamCountKey	= keyMyTeamSubMember1Count;
				myTeamListKey	= keyMyTeamSubMember1List;
				break;
			case 3:
				myTeamCountKey	= keyMyTeamSubMember2Count;
				myTeamListKey	= keyMyTeamSubMember2List;
				break;
			default:
				continue;
			}
			myTeamMemberCount	= PlayerPrefs.GetInt(myTeamCountKey, 0);
			for(var i = 0; i < myTeamMemberCount; i++)
			{
				myTeamMemberData			= new MemberData();
				myTeamMemberData.SerialId	= PlayerPrefs.GetInt(myTeamListKey + i + "_1", 0);
				myTeamMemberData.Position	= PlayerPrefs.GetInt(myTeamListKey + i + "_2", 0);
				for(var status = 0; status < 20; status++)
				{
					// The offset status + 3 matches the write in Save.
					myTeamMemberData.StatusList.Add(Convert.ToDouble(PlayerPrefs.GetString(myTeamListKey + i + "_" + (status + 3), "0")));
				}
				// Limiter flags come back in the same order Save wrote them: the "_26" list first,
				// then entries appended from "_27".
				myTeamMemberData.LimitterStatusList = GameDataUtil.LoadBoolList(myTeamListKey + i + "_26");

				// Appends entries 0 to 19 of the "_27" list. A record saved with 52 flags (32 in
				// "_26" and 20 in "_27") comes back with 52.
				for(var flagIndex = 0; flagIndex < 20; flagIndex++)
				{
					myTeamMemberData.LimitterStatusList.Add(GameDataUtil.LoadBoolList(myTeamListKey + i + "_27")[flagIndex]);
				}
				myTeamMemberList.Add(myTeamMemberData);
			}
			switch (myTeamListIndex)
			{
			case 0:
				MyTeamFielderList	= myTeamMemberList;
				break;
			case 1:
				MyTeamPitcherList	= myTeamMemberList;
				break;
			case 2:
				MyTeamSubMember1List	= myTeamMemberList;
				break;
			case 3:
				MyTeamSubMember2List	= myTeamMemberList;
				break;
			default:
				break;
			}
		}
		// Parsed from text, with a missing key giving "0" and therefore 0.0.
		LastScoreBaseValue			= Convert.ToDouble(PlayerPrefs.GetString(keyLastScoreBaseValue, "0"));			// 最終結果スコア基礎値
		LastScoreAchievementList	= new List<int>();
		for(int lastScoreAchievementCount = PlayerPrefs.GetInt(keyLastScoreAchievementCount, 0), i = 0; i < lastScoreAchievementCount; i++)
		{
			LastScoreAchievementList.Add(PlayerPrefs.GetInt(keyLastScoreAchievementList + i, 0));
		}
		LastPoint					= PlayerPrefs.GetInt(keyLastPoint, 0);							// 最終結果ポイント
		if(0 == PlayerPrefs.GetInt(keyIsScoutEvent))												// スカウト中選択フラグ
		{
			IsScoutEvent			= false;
		}
		else
		{
			IsScoutEvent			= true;
		}

		EnemyTeamId					= PlayerPrefs.GetInt(keyEnemyTeamId, 0);						// 敵チームID

		if(0 == PlayerPrefs.GetInt(keyPlayBGM))														// BGM再生
		{
			PlayBGM					= false;
		}
		else
		{
			PlayBGM					= true;
		}
		if(0 == PlayerPrefs.GetInt(keyPlaySE))														// SE再生
		{
			PlaySE					= false;
		}
		else
		{
			PlaySE					= true;
		}

		PreviousScenesId			= PlayerPrefs.GetInt(keyPreviousScenesId, 0);					// 前シーンID
		CurrentScenesId				= PlayerPrefs.GetInt(keyCurrentScenesId, 0);					// 現在シーンID
		if(0 == PlayerPrefs.GetInt(keyIsSetDefaultMemberData))										// 初期選手情報フラグ
		{
			IsSetDefaultMemberData	= false;
		}
		else
		{
			IsSetDefaultMemberData	= true;
		}
		if(0 == PlayerPrefs.GetInt(keyIsEndTraining))												// 練習終了フラグ
		{
			IsEndTraining			= false;
		}
		else
		{
			IsEndTraining			= true;
		}
		if(0 == PlayerPrefs.GetInt(keyIsEndMatch))													// 試合終了フラグ
		{
			IsEndMatch				= false;
		}
		else
		{
			IsEndMatch				= true;
		}
		if(0 == PlayerPrefs.GetInt(keyIsMatchWin))													// 試合勝利フラグ
		{
			IsMatchWin				= false;
		}
		else
		{
			IsMatchWin				= true;
		}
		if (0 == PlayerPrefs.GetInt(keyIsCheckRotInMatchScene))										// 試合シーンでローテ情報を取得したか
		{
			IsCheckRotInMatchScene	= false;
		}
		else
		{
			IsCheckRotInMatchScene	= true;
		}
		if(0 == PlayerPrefs.GetInt(keyIsEndEvent))													// 試合イベント終了フラグ
		{
			IsEndEvent				= false;
		}
		else
		{
			IsEndEvent				= true;
		}
		if(0 == PlayerPrefs.GetInt(keyIsMoveMatchScene))											// 試合シーンへ遷移するフラグ
		{
			IsMoveMatchScene		= false;
		}
		else
		{
			IsMoveMatchScene		= true;
		}
		if(0 == PlayerPrefs.GetInt(keyIsRandomEvent))												// ランダムイベント結果フラグ
		{
			IsRandomEvent			= false;
		}
		else
		{
			IsRandomEvent			= true;
		}
		if(0 == PlayerPrefs.GetInt(keyIsSelectDraftMember))											// ドラフト中フラグ
		{
			IsSelectDraftMember		= false;
		}
		else
		{
			IsSelectDraftMember		= true;
		}
		DraftMemberListId			= PlayerPrefs.GetInt(keyDraftMemberListId, 0);					// ドラフト候補選手リストID
		DraftMemberIndex			= PlayerPrefs.GetInt(keyDraftMemberIndex, 0);					// ドラフト候補選手Index
		// The Facebook flag is read before Twitter, the reverse of Save's order. Each uses its own
		// key, so the order has no effect.
		if(0 == PlayerPrefs.GetInt(keyIsShereEndingFacebook))										// 結果画面シェアボタンを押したかフラグ（facebook）
		{
			IsShereEndingFacebook	= false;
		}
		else
		{
			IsShereEndingFacebook	= true;
		}
		if(0 == PlayerPrefs.GetInt(keyIsShereEndingTwitter))										// 結果画面シェアボタンを押したかフラグ（twitter）
		{
			IsShereEndingTwitter	= false;
		}
		else
		{
			IsShereEndingTwitter	= true;
		}
		if(0 == PlayerPrefs.GetInt(keyIsShereEndingLine))											// 結果画面シェアボタンを押したかフラグ（line）
		{
			IsShereEndingLine		= false;
		}
		else
		{
			IsShereEndingLine		= true;
		}
		SnsBonusPoint				= PlayerPrefs.GetInt(keySnsBonusPoint, 0);						// おまけ継続ポイント
		if(0 == PlayerPrefs.GetInt(keyIsContinueScene))												// コンティニューシーンへ遷移するフラグ
		{
			IsContinueScene			= false;
		}
		else
		{
			IsContinueScene			= true;
		}
		MatchGetPoint				= PlayerPrefs.GetInt(keyMatchGetPoint, 0);						// 試合に勝った時に加算されるポイント
		ScoutMemberElapsedTurnList	= new List<int>();
		for(int scoutMemberElapsedTurnCount = PlayerPrefs.GetInt(keyScoutMemberElapsedTurnCount, 0), i = 0; i < scoutMemberElapsedTurnCount; i++)	// スカウトメンバーの加入ターン
		{
			ScoutMemberElapsedTurnList.Add(PlayerPrefs.GetInt(keyScoutMemberElapsedTurnList + i, 0));
		}
		if(0 == PlayerPrefs.GetInt(keyIsFirstEnding))												// 初回エンディング
		{
			IsFirstEnding			= false;
		}
		else
		{
			IsFirstEnding			= true;
		}
		if(0 == PlayerPrefs.GetInt(keyIsFirstEvaluationA))											// 初めて評価Aを取ったフラグ
		{
			IsFirstEvaluationA		= false;
		}
		else
		{
			IsFirstEvaluationA		= true;
		}
		// Assigned only when a stored time exists. Otherwise the property keeps whatever value it
		// had before Load.
		if(GameDataUtil.LoadDateTimeData(keyFirstEnterClubroomTime) != null)						// 初めて部室画面悪態が有効になった時刻
		{
			FirstEnterClubroomTime	= GameDataUtil.LoadDateTimeData(keyFirstEnterClubroomTime);
		}
		EnterClubroomRemainTurn		= PlayerPrefs.GetInt(keyEnterClubroomRemainTurn, 0);			// 部室画面悪態までの残りターン
		if(GameDataUtil.LoadDateTimeData(keyPreShowMovieTime) != null)								// 前回の予告動画の表示時刻
		{
			PreShowMovieTime		= GameDataUtil.LoadDateTimeData(keyPreShowMovieTime);
		}
		// No default is given, so a missing key gives 0.
		ShowMovieRemainTurn			= PlayerPrefs.GetInt(keyShowMovieRemainTurn);					// 次の予告動画表示までの残りターン
		// When the keys are missing, both maximum and current stamina start at 20.
		MaxStamina					= PlayerPrefs.GetInt(keyMaxStamina, 20);						// スタミナ最大値
		CurrentStamina				= PlayerPrefs.GetInt(keyCurrentStamina, 20);					// 現在のスタミナ
		// Unlike the neighbouring optional times, this one is assigned directly, so a missing
		// entry replaces the current value.
		FirstStaminaLostTime		= GameDataUtil.LoadDateTimeData(keyFirstStaminaLostTime);		// 最初にスタミナが失われた時刻
		RoundCount					= PlayerPrefs.GetInt(keyRoundCount, 0);							// 何周目か
		if(GameDataUtil.LoadDateTimeData(keyLastLoginGetBonusDay) != null)							// ログインボーナスを最後に取得した日
		{
			LastGetLoginBonusDay	= GameDataUtil.LoadDateTimeData(keyLastLoginGetBonusDay);
		}
		ElapsedDay					= PlayerPrefs.GetInt(keyElapsedDay, 0);							// 経過日数
		if(0 == PlayerPrefs.GetInt(keyReadTodayCampaign))											// 今日のキャンペーンを表示したかフラグ
		{
			ReadTodayCampaign		= false;
		}
		else
		{
			ReadTodayCampaign		= true;
		}
		if(0 == PlayerPrefs.GetInt(keyShowTutorial))												// チュートリアル進行中フラグ
		{
			ShowTutorial			= false;
		}
		else
		{
			ShowTutorial			= true;
		}
		// Keeps exactly nine tutorial flags from one unchunked key.
		var tutorialUnlockFlags					= GameDataUtil.LoadBoolList(keyTutorialUnlockList);				// チュートリアル開放フラグリスト
		TutorialUnlockList			= new List<bool>();
		for(var i = 0; i < 9; i++)
		{
			TutorialUnlockList.Add(tutorialUnlockFlags[i]);
		}
		// Rebuilds one entry per stored index, so the list length matches the saved count.
		ItemPopupTimeList			= new List<DateTime?>();
		for(int itemPopupTimeCount = PlayerPrefs.GetInt(keyItemPopupTimeCount, 0), i = 0; i < itemPopupTimeCount; i++)	// アイテム説明ポップアップ表示時刻リスト
		{
			ItemPopupTimeList.Add(GameDataUtil.LoadDateTimeData(keyItemPopupTimeList + i));
		}
		if(0 == PlayerPrefs.GetInt(keyIsGotoDraftScene))											// ドラフトシーンへ遷移するフラグ
		{
			IsGotoDraftScene		= false;
		}
		else
		{
			IsGotoDraftScene		= true;
		}
		// Reads each event's numbered sub-keys in the layout Save uses.
		var eventListCount			= PlayerPrefs.GetInt(keyEventListCount, 0);						// イベント履歴リストの要素数
		var eventIndex					= 0;
		EventList					= new List<EventEntity>();
		for(var i = 0; i < eventListCount; i++)														// イベント履歴リスト
		{
			var ee					= new EventEntity();
			ee.SerialId				= PlayerPrefs.GetInt(keyEventList + eventIndex + "_1", 0);
			ee.HappenTurn			= PlayerPrefs.GetInt(keyEventList + eventIndex + "_2", 0);
			ee.EventId				= PlayerPrefs.GetInt(keyEventList + eventIndex + "_3", 0);
			ee.Condition				= PlayerPrefs.GetInt(keyEventList + eventIndex + "_4", 0);
			// These two are read with a default of 0, so an event saved with a null JudgeTurn or
			// EnemyTeamId comes back with 0 unless an older value remains at that index.
			ee.JudgeTurn				= PlayerPrefs.GetInt(keyEventList + eventIndex + "_5", 0);
			ee.EnemyTeamId			= PlayerPrefs.GetInt(keyEventList + eventIndex + "_6", 0);
			// Set only when the key exists, which pairs with Save deleting "_10" for a null
			// MatchAttribute.
			if(PlayerPrefs.HasKey(keyEventList + eventIndex + "_10"))
			{
				ee.MatchAttribute		= PlayerPrefs.GetInt(keyEventList + eventIndex + "_10");
			}
			// PlayerPrefs.GetString returns an empty string for a missing key. Converting that
			// from Base64 gives no bytes, so the name decodes to an empty string.
			if(PlayerPrefs.GetString(keyEventList + eventIndex + "_7") != null)
			{
				ee.EventName			= Encoding.GetEncoding("UTF-8").GetString(Convert.FromBase64String(PlayerPrefs.GetString(keyEventList + eventIndex + "_7")));
			}
			else
			{
				ee.EventName			= string.Empty;
			}
			if(PlayerPrefs.GetString(keyEventList + eventIndex + "_8") != null)
			{
				ee.Message			= Encoding.GetEncoding("UTF-8").GetString(Convert.FromBase64String(PlayerPrefs.GetString(keyEventList + eventIndex + "_8")));
			}
			else
			{
				ee.Message			= string.Empty;
			}
			if(PlayerPrefs.GetString(keyEventList + eventIndex + "_9") != null)
			{
				ee.PictureId			= Encoding.GetEncoding("UTF-8").GetString(Convert.FromBase64String(PlayerPrefs.GetString(keyEventList + eventIndex + "_9")));
			}
			else
			{
				ee.PictureId			= string.Empty;
			}
			EventList.Add(ee);
			eventIndex++;
		}

		// Chunk count comes from MatchTurnList.Count: 56 entries gives 2 chunks. The first 56
		// flags are kept, one per match turn.
		var matchResultChunkIndex = 0;
		List<bool> matchResultFlags = new List<bool>();															// 試合結果リスト生成
		for(var i = 0; i < Math.Ceiling(MatchTurnList.Count / 32.0); i++)
		{
			var matchResultChunk = GameDataUtil.LoadBoolList(keyMatchResultList + matchResultChunkIndex);
			foreach(var matchResultFlag in matchResultChunk)
			{
				matchResultFlags.Add(matchResultFlag);
			}
			matchResultChunkIndex++;
		}
		MatchResultList = new List<bool>();
		for(var i = 0; i < MatchTurnList.Count; i++)
		{
			MatchResultList.Add(matchResultFlags[i]);
		}
		LoginBonusFacilityPoint			= PlayerPrefs.GetInt(keyLoginBonusFacilityPoint, 0);					// ログインボーナス設備改修ポイント
		LoginBonusPoint					= PlayerPrefs.GetInt(keyLoginBonusPoint, 0);							// ログインボーナスポイント
		if(0 == PlayerPrefs.GetInt(keyIsGetCollectionCompleteReward))									// コレクションコンプリート報酬取得
		{
			IsGetCollectionCompleteReward = false;
		}
		else
		{
			IsGetCollectionCompleteReward = true;
		}
		if(0 == PlayerPrefs.GetInt(keyIsGetCpuMatchWinReward5))											// CPU戦5連続勝利報酬取得
		{
			IsGetCpuMatchWinReward5			= false;
		}
		else
		{
			IsGetCpuMatchWinReward5			= true;
		}
		if(0 == PlayerPrefs.GetInt(keyIsGetCpuMatchWinReward9))											// CPU戦9連続勝利報酬取得
		{
			IsGetCpuMatchWinReward9			= false;
		}
		else
		{
			IsGetCpuMatchWinReward9			= true;
		}
		if(0 == PlayerPrefs.GetInt(keyIsSetFirstClubroomCount))											// 初回クラブカウント済み
		{
			IsSetFirstClubroomCount			= false;
		}
		else
		{
			IsSetFirstClubroomCount			= true;
		}
		// Keeps exactly nine CPU match unlock flags from one unchunked key.
		var cpuMatchUnlockFlags							= GameDataUtil.LoadBoolList(keyCpuMatchUnlockList);				// CPU戦開放状況
		CpuMatchUnlockList					= new List<bool>();
		for(var i = 0; i < 9; i++)
		{
			CpuMatchUnlockList.Add(cpuMatchUnlockFlags[i]);
		}

		// Always six entries, with a missing slot reading as 0. This gives Save the six indexes it
		// writes.
		BonusTrainingLevelUpPointList		= new List<int>();
		for(var i = 0; i < 6; i++)																		// ボーナス練習レベルアップ
		{
			BonusTrainingLevelUpPointList.Add(PlayerPrefs.GetInt("BonusTrainingLevelUpPointList_" + i, 0));
		}
		var usedMemberIdCount				= PlayerPrefs.GetInt(keyUsedMemberIdCount, 0);					// 登場済み選手
		UsedMemberIdList					= new List<int>();												// 登場済み選手
		for(var i = 0; i < usedMemberIdCount; i++)
		{
			UsedMemberIdList.Add(PlayerPrefs.GetInt(keyUsedMemberIdList + i, 0));
		}
		// Each stored string is Base64-decoded and turned back into UTF-8 text. The next two lists
		// use the same process.
		var rotInfomationCount				= PlayerPrefs.GetInt(keyRotInfomationCount, 0);					// Rot情報カウント
		RotInfomationList					= new List<string>();											// Rot情報リスト
		for(var i = 0; i < rotInfomationCount; i++)
		{
			RotInfomationList.Add(Encoding.GetEncoding("UTF-8").GetString(Convert.FromBase64String(PlayerPrefs.GetString(keyRotInfomationList + i, this.ToString()))));
		}
		var rotInfomation2Count				= PlayerPrefs.GetInt(keyRotInfomation2Count, 0);				// Rot情報カウント2
		RotInfomation2List					= new List<string>();											// Rot情報リスト2
		for(var i = 0; i < rotInfomation2Count; i++)
		{
			RotInfomation2List.Add(Encoding.GetEncoding("UTF-8").GetString(Convert.FromBase64String(PlayerPrefs.GetString(keyRotInfomation2List + i, this.ToString()))));
		}
		var LimitBreakImfomationListCount	= PlayerPrefs.GetInt(keyLimitBreakImfomationCount, 0);			// リミットブレイク実施情報カウント
		LimitBreakImfomationList			= new List<string>();											// リミットブレイク実施情報リスト
		for(var i = 0; i < LimitBreakImfomationListCount; i++)
		{
			LimitBreakImfomationList.Add(Encoding.GetEncoding("UTF-8").GetString(Convert.FromBase64String(PlayerPrefs.GetString(keyLimitBreakImfomationList + i, this.ToString()))));
		}
		// Assigned directly, so a missing key replaces any value held before Load.
		FirstMatchTime = GameDataUtil.LoadDateTimeData(keyFirstMatchTime);								// 初めて試合画面遷移した時刻
	}

	/// <summary>
	/// ゲームデータをプレイヤープレファレンスを初期化
	/// </summary>
	/// <returns>void</returns>
	public void DataClear()
	{
		PlayerPrefs.DeleteAll();
		Load();
	}

	/// <summary>
	/// 渡された選手リストのディープコピーを返却
	/// </summary>
	/// <param name="masterList">マスターリスト</param>
	/// <returns>コピーしたリスト</returns>
	public List<MemberData> MemberDataDeepCopy(List<MemberData> masterList)
	{
		List<MemberData> copyList = new List<MemberData>();
		for(var i = 0; i < masterList.Count; i++)
		{
			copyList.Add(new MemberData(masterList[i]));
		}
		return copyList;
	}

	/// <summary>
	/// 現在ターンによって、使用するBGMを返却する。
	/// </summary>
	/// <returns>使用するBGM名</returns>
	public string GetBgmByCurrentTurn()
	{
		if(GameData.Instance.Turn < ConstValue.SecondYearStartTurn)
		{
			return "bgm_main_1";
		}
		if(GameData.Instance.Turn < ConstValue.ThirdYearStartTurn)
		{
			return "bgm_main_2";
		}
		return	"bgm_main_3";
	}

		/// <summary>
		/// ローテの参加選手が次ターンも参加できるかチェック
		/// </summary>
		/// <returns>void</returns>
		public void RotKeep()
		{
			foreach(MemberData fielderData in FielderList)
			{
				fielderData.PreRot	= fielderData.Rot;
			}
			foreach(MemberData pitcherData in PitcherList)
			{
				pitcherData.PreRot	= pitcherData.Rot;
			}
			foreach(MemberData memberData in SubMember1List)
			{
				memberData.PreRot	= memberData.Rot;
			}
			foreach(MemberData memberData in SubMember2List)
			{
				memberData.PreRot	= memberData.Rot;
			}
		}
}
