using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shared names, counts and tuning values. Scene and sound names must match assets by exact string,
/// so renaming an asset means changing it here too.
/// </summary>
public static class ConstValue {

    #region Scene

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string TitleSceneName = "S1_Title";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string TitleSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string OpeningSceneName = "S2_Opening";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string OpeningSceneBgm = "bgm_main_1";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string DefaultMemberSceneName = "S3_DefaultMember";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string DefaultMemberSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string MainSceneName = "S4_Main";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string MainSceneBgm1 = "bgm_main_1";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string MainSceneBgm2 = "bgm_main_2";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string MainSceneBgm3 = "bgm_main_3";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string TrainingSceneName = "S5_Training";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string TrainingSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string EventSceneName = "S6_Event";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string EventSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string ExpExchangeSceneName = "S7_ExpExchange";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string ExpExchangeSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string CoachSelectSceneName = "S8_CoachSelect";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string CoachSelectSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string ManagerSelectSceneName = "S9_ManagerSelect";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string ManagerSelectSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string ScoutSceneName = "S10_Scout";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string ScoutSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string ContributeSceneName = "S11_Contribute";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string ContributeSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string MatchSceneName = "S12_Match";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string MatchSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string EnemyTeamSceneName = "S13_EnemyTeam";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string EnemyTeamSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string DraftSceneName = "S14_Draft";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string DraftSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string DeleteMemberSceneName = "S15_DeleteMember";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string DeleteMemberSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string OthersSceneName = "S16_Others";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string OthersSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string CollectionSceneName = "S17_Collection";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string CollectionSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string ClubroomSceneName = "S18_Clubroom";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string ClubroomSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string TutorialListSceneName = "S19_TutorialList";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string TutorialListBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string MyTeamSceneName = "S20_MyTeam";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string MyTeamSceneBgm = "";

     /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string EndingSceneName = "S21_Ending";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string EndingSceneBgm = "bgm_ending";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string MyTeamDetailsSceneName = "S22_MyTeamDetails";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string MyTeamDetailsSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string TutorialSceneName = "S23_Tutorial";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string TutorialSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string CpuTeamSelectSceneName = "S24_CpuTeamSelect";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string CpuTeamSelectSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string CpuTeamSceneName = "S25_CpuTeam";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string CpuTeamSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string CpuMatchSceneName = "S26_CpuMatch";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string CpuMatchSceneBgm = "";

    /// <summary>
    /// Sceneの名前
    /// </summary>
    public const string DeleteDuplicateMemberSceneName = "S27_DeleteDuplicateMember";

    /// <summary>
    /// BGMの名前
    /// </summary>
    public const string DeleteDuplicateMemberSceneBgm = "";

    #endregion

    #region  SE

    /// <summary>
    /// SEの名前
    /// </summary>
    public const string SeClick = "se_click";

    /// <summary>
    /// SEの名前
    /// </summary>
    public const string SeCancel = "se_cancel";

    /// <summary>
    /// SEの名前
    /// </summary>
    public const string SeTraining = "se_training";

    /// <summary>
    /// SEの名前
    /// </summary>
    public const string SeLottery = "se_lottery";

    /// <summary>
    /// SEの名前
    /// </summary>
    public const string SeDelight = "se_delight";

    /// <summary>
    /// SEの名前
    /// </summary>
    public const string SeUseItem = "se_use_item";

    #endregion

    /// <summary>
    /// Sns投稿用URL
    /// </summary>
    public const string SnsUrl = "http://apps.sample-studio.example/game";

    /// <summary>
    /// Sns投稿用画像パス
    /// </summary>
    public const string SnsImagePath = "Sprites/Common/Sns/Image_Sns";

    #region CSVの件数

    /// <summary>
    /// 選手数
    /// </summary>
    public const int FielderMemberCount = 9;

    /// <summary>
    /// 選手数
    /// </summary>
    public const int PitcherMemberCount = 3;

    /// <summary>
    /// 選手数
    /// </summary>
    public const int SubMemberCount = 5;

    /// <summary>
    /// 選手数
    /// </summary>
    public const int Sub2MemberCount = 9;

    /// <summary>
    /// 選手数
    /// </summary>
    public const int BenchMemberCount2 = 10;

    /// <summary>
    /// 選手数
    /// </summary>
    public const int StarMemberCount = 17;

    /// <summary>
    /// 選手数
    /// </summary>
    public const int MemberCount = 346;

    /// <summary>
    /// コーチ数
    /// </summary>
    public const int CoachCount = 36;

    /// <summary>
    /// 監督数
    /// </summary>
    public const int ManagerCount = 36;

    /// <summary>
    /// 称号数
    /// </summary>
    public const int TitleCount = 16;

    /// <summary>
    /// トレーニング種別数
    /// </summary>
    public const int TrainingTypeCount = 6;

    /// <summary>
    /// 通常トレーニングのLevel最大値
    /// </summary>
    public const int NomalTrainingLevelMax = 16;

    /// <summary>
    /// 課金トレーニングのLevel最大値
    /// </summary>
    public const int PaymentTrainingLevelMax = 20;

    #endregion

    #region option

    /// <summary>
    /// オプション設定.課金機能を有効にするか(true:代金支払有効 false:代金支払無効)
    /// </summary>
    public static bool isEnablePayment = true;

    #endregion

    #region DefaultMember

    /// <summary>
    /// DefaultMemberの選手ID(先頭)
    /// </summary>
    public const int DefaultMemberStartId = 1;

    /// <summary>
    /// DefaultMemberの選手ID(終点)
    /// </summary>
    public const int DefaultMemberEndId = 1730;

    /// <summary>
    /// DefaultMyTeamの選手ID(先頭)
    /// </summary>
    public const int DefaultMyTeamStartId = 1731;
    
    /// <summary>
    /// DefaultMyTeamの選手ID(終点)
    /// </summary>
    public const int DefaultMyTeamEndId = 1747;

    #endregion

    #region 対話呼び出し

    /// <summary>
    /// 対話出現パターン２の全体出現率(%)
    /// </summary>
    public const int Dialogue2Percentage = 50;

    /// <summary>
    /// 対話出現パターン１の全体出現率(%)
    /// </summary>
    public const int Dialogue1Percentage = 40;

    /// <summary>
    /// 対話出現パターン０の全体出現率(%)
    /// </summary>
    public const int Dialogue0Percentage = 10;

    #endregion

    #region チーム名

    /// <summary>
    /// 銀シャリ高校のチーム名前
    /// </summary>
    public const string MyTeamName = "銀シャリ高校";

    /// <summary>
    /// 銀シャリ高校のスコアボード名前
    /// </summary>
    public const string MyTeamScoreBoardName = "銀シャリ";

    #endregion

    /// <summary>
    /// 属性ボーナス発動の最低人数
    /// </summary>
    public const int MatchAttributeTriggerMinimumMemberCount = 3;

    /// <summary>
    /// 属性ボーナス発動の通常人数
    /// </summary>
    public const int MatchAttributeTriggerNormalMemberCount = 9;

    /// <summary>
    /// 特訓による学年違いの能力補正係数
    /// </summary>
    public const float TrainingSecondTeamTrainingCorrectValue = 0.5f;

    #region ターン

    /// <summary>
    /// 卒業する3年生を引退させるターン1
    /// </summary>
    public const int Leave3GradeMembersTurn1 = 47;

    /// <summary>
    /// 卒業する3年生を引退させるターン2
    /// </summary>
    public const int Leave3GradeMembersTurn2 = 158;

    /// <summary>
    /// 高校に入学してくる新入生を追加するターン
    /// </summary>
    public const int AddAprilMembersTurn1 = 112;

    /// <summary>
    /// 高校に入学してくる新入生を追加するターン
    /// </summary>
    public const int AddAprilMembersTurn2 = 223;
    
    /// <summary>
    /// 終盤のドラフト会議が始まるターン
    /// </summary>
    public const int DraftTurn = 276;

    /// <summary>
    /// エンディング開始のターン
    /// </summary>
    public const int EndingTurn = 277;

    /// <summary>
    /// 2年生開始のターン
    /// </summary>
    public const int SecondYearStartTurn = 112;

    /// <summary>
    /// 3年生開始のターン
    /// </summary>
    public const int ThirdYearStartTurn = 223;

    #endregion

    /// <summary>
    /// 選手一覧: 先発野手の表示ステータス数
    /// </summary>
    public const int FielderDisplayStatusCount = 6;

    /// <summary>
    /// 選手一覧: 先発投手の表示ステータス数
    /// </summary>
    public const int PitcherDisplayStatusCount = 9;

    /// <summary>
    /// 選手一覧: 控え野手の表示ステータス数
    /// </summary>
    public const int SubDisplayStatusCount = 7;

    /// <summary>
    /// 選手一覧: 控え投手の表示ステータス数
    /// </summary>
    public const int Sub2DisplayStatusCount = 3;

    /// <summary>
    /// スカウトによる育成済選手化までの経過ターン
    /// </summary>
    public const int ScoutMemberElapsedTurn = 10;

    /// <summary>
    /// 他高校チームが始まるIDの番号
    /// </summary>
    public const int CpuTeamStartTeamId = 101;

    /// <summary>
    /// 他高校チームの件数
    /// </summary>
    public const int CpuTeamCount = 9;

    /// <summary>
    /// 解放リストの件数
    /// </summary>
    public const int TutorialUnlockListCount = 9;

    #region 特訓

    /// <summary>
    /// トレーニング大成功ポイント
    /// </summary>
    public const int TrainingUltraSuccessPoint = 50;

    /// <summary>
    /// トレーニング成功ポイント
    /// </summary>
    public const int TrainingSuperSuccessPoint = 20;

    /// <summary>
    /// トレーニング成功ポイント
    /// </summary>
    public const int TrainingSuccessPoint = 10;

    /// <summary>
    /// トレーニング失敗ポイント
    /// </summary>
    public const int TrainingFailedPoint = 0;

    #endregion

    #region リワードID

    /// <summary>
    /// cpu戦の難易度5の対レア度報酬のシリアルID
    /// </summary>
    public const int CpuMatchWinReward5SerialId = 1177;

    /// <summary>
    /// cpu戦の難易度9の対レア度報酬のシリアルID
    /// </summary>
    public const int CpuMatchWinReward9SerialId = 1295;

    /// <summary>
    /// コレクション100%報酬のシリアルID
    /// </summary>
    public const int CollectionCompleteRewardSerialId = 1752;

    /// <summary>
    /// コレクション100%報酬：初回選手数選手数
    /// </summary>
    public const int CollectionCompleteRewardMemberCount = 1;

    #endregion

    #region サンプルデータID

    /// <summary>
    /// サンプルデータからリガチャへ紐づく初回選手ID
    /// </summary>
    public const int DefaultFirstMemberLigicId = 1;

    /// <summary>
    /// サンプルデータからリガチャへ紐づくスカウトID
    /// </summary>
    public const int DefaultScoutLigicId = 31;

    /// <summary>
    /// サンプルデータからリガチャへ紐づくチケットID
    /// </summary>
    public const int DefaultTicketId = 61;

    /// <summary>
    /// サンプルデータからリガチャへ紐づく課金ID
    /// </summary>
    public const int DefaultPaymentId = 91;

    #endregion

	/// <summary>
	/// ターン1経過毎の体力消費する値
	/// </summary>
	public const int UseStaminaByTurn = 2;

	/// <summary>
	/// 最初から付与されるチケットの値
	/// </summary>
	public const int FirstHaveTicket = 10;

	/// <summary>
    /// 広告番号1 
    /// </summary>
    public const int AdgInterStitial1 = 0;

    /// <summary>
    /// 広告番号2
    /// </summary>
    public const int AdgInterStitial2 = 1;

    /// <summary>
    /// 広告番号3
    /// </summary>
    public const int AdgInterStitial3 = 2;

    /// <summary>
    /// 広告番号4
    /// </summary>
    public const int AdgInterStitial4 = 3;

    /// <summary>
    /// 広告番号ムービー
    /// </summary>
    public const int AdgInterStitialMovie = 4;

    /// <summary>
    /// ランダムイベントが発生する確率
    /// </summary>
    public const int RandomEventHappenPercentage = 60;

    /// <summary>
    /// 特訓大成功の時のスタミナ回復加算値
    /// </summary>
    public const int AddStamina_TrainingSuperSuccess = 1;

    /// <summary>
    /// エンディングでのスタミナMax回復加算値
    /// </summary>
    public const int AddStamina_Ending = 1;

    /// <summary>
    /// 野手用パラメーターの日本語表記
    /// </summary>
    public static List<string> FielderAbilityNames = new List<string>()
    {
        "ミート",
        "パワー",
        "走力",
        "肩力",
        "守備力"
    };

    /// <summary>
    /// 投手用パラメーターの日本語表記
    /// </summary>
    public static List<string> PitcherAbilityNames = new List<string>()
    {
        "球速",
        "コントロール",
        "スタミナ",
        "スライダー",
        "カーブ",
        "フォーク",
        "シンカー",
        "シュート"
    };

    /// <summary>
    /// 守備向性用パラメーターの日本語表記
    /// </summary>
    public static List<string> DefenceAbilityNames = new List<string>()
    {
        "ピッチャー",
        "キャッチャー",
        "ファースト",
        "セカンド",
        "サード",
        "ショート",
        "外野"
    };

    /// <summary>
    /// 育成する選手のリスト (MemberFieldController.DisplayMemberType の番号)
    /// </summary>
    public enum TrainingMember
    {
        Fielder = (int)MemberFieldController.DisplayMemberType.Fielder,
        Pitcher = (int)MemberFieldController.DisplayMemberType.Pitcher,
        SubFielder1 = (int)MemberFieldController.DisplayMemberType.Sub,
        SubFielder2 = (int)MemberFieldController.DisplayMemberType.Sub2
    }

}
