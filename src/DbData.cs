/*
 * Loads every master table from the SQLite file into in-memory lists on first use and serves them
 * to the rest of the game. Each public property and most lookup methods call load. On its first
 * run, load creates the database from the bundled SQL script if the file is absent, then reads
 * each table through select and maps rows to entities with toEntityList. Once isLoaded is set,
 * later calls reuse the cached lists, while the my-team and edit-screen methods query or write the
 * database directly on every call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// マスタデータ（master.db）を保持するクラス
/// 最初に使われた時、DBが無ければ StreamingAssets の master.sql から作成し、全マスタをid順に読み込む
/// </summary>
public class DbData : SingletonMonoBehaviour<DbData>
{
	// データベースファイル名（persistentDataPath 内）
	private const string DB_FILE_NAME = "master.db";
	// データベース作成用SQLファイル名（StreamingAssets 内）
	private const string SQL_FILE_NAME = "master.sql";

	// 読み込み済みフラグ
	private bool isLoaded = false;

	/// <summary>
	/// Each list holds one table's rows in the order of its first column and stays null until load
	/// has run, so other code must reach them through the properties or methods, which call load
	/// first.
	/// </summary>
	private List<AttributeEntity> attributeList;
	private List<CampaignEntity> campaignList;
	private List<CampaignMemberEntity> campaignMemberList;
	private List<ClubroomItemEntity> clubroomItemList;
	private List<CoachEntity> coachList;
	private List<CoachSkillEntity> coachSkillList;
	private List<CpuTeamDetailEntity> cpuTeamDetailList;
	private List<DefenseLevelupPointEntity> defenseLevelupPointList;
	private List<DominantArmEntity> dominantArmList;
	private List<EnemyEntity> enemyList;
	private List<EnemyTeamDetailEntity> enemyTeamDetailList;
	private List<EventCalendarEntity> eventCalendarList;
	private List<EventEntity> eventList;
	private List<Harmony2Entity> harmony2List;
	private List<HarmonyEntitiy> harmonyList;
	private List<LimitBreakPointEntity> limitBreakPointList;
	private List<LoginBonusEntity> loginBonusList;
	private List<LotteryEntity> lotteryList;
	private List<ManagerEntity> managerList;
	private List<ManagerSkillEntity> managerSkillList;
	private List<MatchResultEntity> matchResultList;
	private List<MatchScoreEntity> matchScoreList;
	private List<MaxFreshnessEntity> maxFreshnessList;
	private List<MemberEntity> memberList;
	private List<MemberSkillEntity> memberSkillList;
	private List<MemberSkill2Entity> memberSkill2List;
	private List<PriceEntity> priceList;
	private List<RandomEventEntity> randomEventList;
	private List<TipsEntity> tipsList;
	private List<TitleEntity> titleList;
	private List<TrainingEntity> trainingList;
	private List<TutorialEntity> tutorialList;
	// 連番から選手
	private Dictionary<int, MemberEntity> memberDic;

	/// <summary>
	/// 属性リスト
	/// </summary>
	public List<AttributeEntity> AttributeList { get { load(); return attributeList; } }

	/// <summary>
	/// キャンペーンリスト
	/// </summary>
	public List<CampaignEntity> CampaignList { get { load(); return campaignList; } }

	/// <summary>
	/// キャンペーン選手リスト
	/// </summary>
	public List<CampaignMemberEntity> CampaignMemberList { get { load(); return campaignMemberList; } }

	/// <summary>
	/// 部室備品リスト
	/// </summary>
	public List<ClubroomItemEntity> ClubroomItemList { get { load(); return clubroomItemList; } }

	/// <summary>
	/// コーチリスト
	/// </summary>
	public List<CoachEntity> CoachList { get { load(); return coachList; } }

	/// <summary>
	/// コーチスキルリスト
	/// </summary>
	public List<CoachSkillEntity> CoachSkillList { get { load(); return coachSkillList; } }

	/// <summary>
	/// CPU対戦チーム詳細リスト
	/// </summary>
	public List<CpuTeamDetailEntity> CpuTeamDetailList { get { load(); return cpuTeamDetailList; } }

	/// <summary>
	/// 守備適性レベルアップポイントリスト（投手～外野手の順）
	/// </summary>
	public List<DefenseLevelupPointEntity> DefenseLevelupPointList { get { load(); return defenseLevelupPointList; } }

	/// <summary>
	/// 利き腕リスト
	/// </summary>
	public List<DominantArmEntity> DominantArmList { get { load(); return dominantArmList; } }

	/// <summary>
	/// 対戦校詳細リスト
	/// </summary>
	public List<EnemyTeamDetailEntity> EnemyTeamDetailList { get { load(); return enemyTeamDetailList; } }

	/// <summary>
	/// イベントカレンダーリスト（ターン順）
	/// </summary>
	public List<EventCalendarEntity> EventCalendarList { get { load(); return eventCalendarList; } }

	/// <summary>
	/// イベントリスト
	/// </summary>
	public List<EventEntity> EventList { get { load(); return eventList; } }

	/// <summary>
	/// ハーモニー所属リスト
	/// </summary>
	public List<Harmony2Entity> Harmony2List { get { load(); return harmony2List; } }

	/// <summary>
	/// ハーモニーリスト
	/// </summary>
	public List<HarmonyEntitiy> HarmonyList { get { load(); return harmonyList; } }

	/// <summary>
	/// 限界突破ポイントリスト（ミート～シュートの順）
	/// </summary>
	public List<LimitBreakPointEntity> LimitBreakPointList { get { load(); return limitBreakPointList; } }

	/// <summary>
	/// ログインボーナスリスト
	/// </summary>
	public List<LoginBonusEntity> LoginBonusList { get { load(); return loginBonusList; } }

	/// <summary>
	/// 抽選確率リスト
	/// </summary>
	public List<LotteryEntity> LotteryList { get { load(); return lotteryList; } }

	/// <summary>
	/// 監督リスト
	/// </summary>
	public List<ManagerEntity> ManagerList { get { load(); return managerList; } }

	/// <summary>
	/// 監督スキルリスト
	/// </summary>
	public List<ManagerSkillEntity> ManagerSkillList { get { load(); return managerSkillList; } }

	/// <summary>
	/// 試合結果コメントリスト
	/// </summary>
	public List<MatchResultEntity> MatchResultList { get { load(); return matchResultList; } }

	/// <summary>
	/// 試合得点リスト（ダメージ昇順）
	/// </summary>
	public List<MatchScoreEntity> MatchScoreList { get { load(); return matchScoreList; } }

	/// <summary>
	/// 部室最大値リスト
	/// </summary>
	public List<MaxFreshnessEntity> MaxFreshnessList { get { load(); return maxFreshnessList; } }

	/// <summary>
	/// 選手リスト（連番順）
	/// </summary>
	public List<MemberEntity> MemberList { get { load(); return memberList; } }

	/// <summary>
	/// 価格リスト
	/// </summary>
	public List<PriceEntity> PriceList { get { load(); return priceList; } }

	/// <summary>
	/// ランダムイベントリスト
	/// </summary>
	public List<RandomEventEntity> RandomEventList { get { load(); return randomEventList; } }

	/// <summary>
	/// TIPSリスト
	/// </summary>
	public List<TipsEntity> TipsList { get { load(); return tipsList; } }

	/// <summary>
	/// 称号リスト
	/// </summary>
	public List<TitleEntity> TitleList { get { load(); return titleList; } }

	/// <summary>
	/// チュートリアルリスト
	/// </summary>
	public List<TutorialEntity> TutorialList { get { load(); return tutorialList; } }

	/// <summary>
	/// 連番の選手を取得（無ければnull）
	/// </summary>
	public MemberEntity getMember(int serialId)
	{
		load();
		MemberEntity member;
		// TryGetValue leaves member null when no row has this serial id, so the method returns
		// null instead of throwing.
		memberDic.TryGetValue(serialId, out member);
		return member;
	}

	/// <summary>
	/// 連番の相手選手を取得
	/// </summary>
	public EnemyEntity getEnemy(int serialId)
	{
		load();
		// Linear search that returns the first match in id order, or null when none matches.
		return enemyList.Find(enemy => enemy.SerialId == serialId);
	}

	/// <summary>
	/// チームIDの相手選手リストを取得
	/// </summary>
	public List<EnemyEntity> getEnemyTeamList(int teamId)
	{
		load();
		// Returns a new list on each call, empty when the team id has no enemies.
		return enemyList.FindAll(enemy => enemy.TeamId == teamId);
	}

	/// <summary>
	/// ターンのイベントリストを取得
	/// </summary>
	public List<EventEntity> getEventDataList(int turn)
	{
		return EventList.FindAll(eventData => eventData.HappenTurn == turn);
	}

	/// <summary>
	/// 選手IDのスキルリストを取得
	/// </summary>
	public List<MemberSkillEntity> getMemberSkills(int memberId)
	{
		load();
		List<MemberSkillEntity> skillList = new List<MemberSkillEntity>();
		// memberSkill2List links member ids to skill ids; each link for this member is resolved in
		// memberSkillList, so the result follows the link table's order.
		foreach (MemberSkill2Entity memberSkill in memberSkill2List) {
			if (memberSkill.MemberId == memberId) {
				skillList.Add(memberSkillList.Find(skill => skill.SkillId == memberSkill.SkillId));
			}
		}
		return skillList;
	}

	/// <summary>
	/// 練習IDとレベルの練習データを取得
	/// </summary>
	public TrainingEntity getTrainigData(int trainingId, int level)
	{
		load();
		// Returns null when no row has both this training id and this level.
		return trainingList.Find(training => training.TrainingId == trainingId && training.TrainingLevel == level);
	}

	/// <summary>
	/// コーチ（1から）のスキルを取得
	/// </summary>
	public CoachSkillEntity getCoachSkill(int coach)
	{
		// Both lists are sorted by their first column at load, so this relies on ids starting at 1
		// and matching list positions: coach 2 reads CoachList[1], and a SkillId of 3 then picks
		// CoachSkillList[2].
		return CoachSkillList[CoachList[coach - 1].SkillId - 1];
	}

	/// <summary>
	/// 監督（1から）のスキルを取得
	/// </summary>
	public ManagerSkillEntity getManagerSkill(int manager)
	{
		// Same indexing rule as getCoachSkill: manager N is ManagerList[N-1], and its SkillId S
		// picks ManagerSkillList[S-1].
		return ManagerSkillList[ManagerList[manager - 1].SkillId - 1];
	}

	/// <summary>
	/// SQLを実行し、1列目の選手IDのリストを取得
	/// </summary>
	public List<int> getDistinctMemberId(string sql)
	{
		load();
		// load runs first so that the database file exists before the query is sent.
		DataTable table = new SqliteDatabase(DB_FILE_NAME).ExecuteQuery(sql);
		List<int> memberIdList = new List<int>();
		foreach (DataRow row in table.Rows) {
			// Only the first column of each row is read, and the cast unboxes it as int, so that
			// column must come back as an int; row order and duplicates follow the query.
			memberIdList.Add((int)row[table.Columns[0]]);
		}
		return memberIdList;
	}

	/// <summary>
	/// 今日のキャンペーンを取得（無ければnull）
	/// キャンペーンの日は経過日数+1（初日が1日目）
	/// </summary>
	public CampaignEntity GetTodayCampaign()
	{
		// ElapsedDay counts from 0, so the first day is day 1: with ElapsedDay 3 the day is 4, and
		// a campaign with DayStart 3 and DayEnd 5 matches.
		int day = SingletonMonoBehaviour<GameData>.Instance.ElapsedDay + 1;
		// Both ends are inclusive; if ranges overlap, the campaign with the lowest id wins because
		// CampaignList is in id order.
		return CampaignList.Find(campaign => campaign.DayStart <= day && day <= campaign.DayEnd);
	}

	/// <summary>
	/// 今日までに始まったキャンペーンのリストを取得
	/// </summary>
	public List<CampaignEntity> getPastCampaignList()
	{
		int day = SingletonMonoBehaviour<GameData>.Instance.ElapsedDay + 1;
		// There is no end check, so finished campaigns are returned along with the current one.
		return CampaignList.FindAll(campaign => campaign.DayStart <= day);
	}

	/// <summary>
	/// マイチームに登録された連番の選手を取得（無ければnull）
	/// </summary>
	public MyTeamEntity GetMyTeamMember(int serialId)
	{
		load();
		// The serial id goes in as parameter @p0 rather than being joined into the SQL text.
		DataTable table = new SqliteDatabase(DB_FILE_NAME).ExecuteQuery("SELECT * FROM m_my_team WHERE serial_id = @p0", serialId);
		List<MyTeamEntity> myTeamList = toEntityList<MyTeamEntity>(table);
		return myTeamList.Count > 0 ? myTeamList[0] : null;
	}

	/// <summary>
	/// 選手をマイチームに登録（登録済みなら上書き）
	/// </summary>
	public void InsertMyTeamMember(MemberData member)
	{
		load();
		// Each name's position must match its index in member.StatusList: the 13 status names
		// cover indexes 0–12 and the 7 position names cover 13–19.
		string[] statusColumns = { "meet", "power", "run", "throw", "defensive", "speed", "control", "stamina", "slider", "curve", "fork", "sinker", "shoot" };
		string[] positionColumns = { "pitcher", "catcher", "first", "second", "third", "short", "outfielder" };
		List<string> columns = new List<string> { "serial_id" };
		List<object> values = new List<object> { member.SerialId };
		// Columns and values are appended in step, so column k pairs with value k and parameter
		// @pk.
		for (int i = 0; i < statusColumns.Length; i++) {
			columns.Add(statusColumns[i]);
			values.Add(member.StatusList[i]);
			// 限界突破の回数（能力ごとの4つのフラグのうち立っている数）
			int limitBreak = 0;
			// LimitterStatusList holds four flags per status, so status i uses flags i*4 to i*4+3;
			// for run (i = 2) that is flags 8–11, and two set flags give run_limit_break = 2.
			for (int j = 0; j < 4; j++) {
				if (member.LimitterStatusList[i * 4 + j]) {
					limitBreak++;
				}
			}
			columns.Add(statusColumns[i] + "_limit_break");
			values.Add(limitBreak);
		}
		for (int i = 0; i < positionColumns.Length; i++) {
			columns.Add(positionColumns[i]);
			values.Add(member.StatusList[13 + i]);
		}
		// The total is 1 + 13×2 + 7 = 34 columns, so the parameters run from @p0 to @p33.
		List<string> parameters = new List<string>();
		for (int i = 0; i < values.Count; i++) {
			parameters.Add("@p" + i);
		}
		// INSERT OR REPLACE makes SQLite delete a row that conflicts on a unique key before
		// inserting, which is how a re-registered serial id overwrites the earlier row.
		string sql = "INSERT OR REPLACE INTO m_my_team (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", parameters) + ")";
		new SqliteDatabase(DB_FILE_NAME).ExecuteNonQuery(sql, values.ToArray());
	}

	/// <summary>
	/// キー指定での１件取得（DB編集画面用）
	/// </summary>
	public Dictionary<string, object> SelectByKeys(string tableName, List<TableDefinition.Column> columnList, Dictionary<string, string> pkValueDic)
	{
		load();
		return DbUtil.SelectByKeys(DB_FILE_NAME, tableName, columnList, pkValueDic);
	}

	/// <summary>
	/// 更新処理（DB編集画面用）
	/// </summary>
	public void DataUpdate(string tableName, List<TableDefinition.Column> columnList, Dictionary<string, string> valueDic)
	{
		load();
		// The write goes only to the file; the cached lists are not reloaded, because load returns
		// early once isLoaded is set.
		DbUtil.Update(DB_FILE_NAME, tableName, columnList, valueDic);
	}

	/// <summary>
	/// 初回のみ、DBが無ければ作成し、全マスタを読み込む
	/// </summary>
	private void load()
	{
		// isLoaded is set only after every table has been read, so if any step throws, the next
		// access runs the whole load again.
		if (isLoaded) {
			return;
		}
		// The script runs only when the file is missing, so an existing database, including rows
		// written by InsertMyTeamMember or DataUpdate, is kept.
		if (!File.Exists(Application.persistentDataPath + "/" + DB_FILE_NAME)) {
			new SqliteDatabase(DB_FILE_NAME).ExecuteNonQuery(File.ReadAllText(Application.streamingAssetsPath + "/" + SQL_FILE_NAME));
		}
		// m_my_team is not cached here; GetMyTeamMember queries it on demand.
		attributeList = select<AttributeEntity>("m_attribute");
		campaignList = select<CampaignEntity>("m_campaign");
		campaignMemberList = select<CampaignMemberEntity>("m_campaign_member");
		clubroomItemList = select<ClubroomItemEntity>("m_clubroom_item");
		coachList = select<CoachEntity>("m_coach");
		coachSkillList = select<CoachSkillEntity>("m_coach_skill");
		cpuTeamDetailList = select<CpuTeamDetailEntity>("m_cpu_team_detail");
		defenseLevelupPointList = select<DefenseLevelupPointEntity>("m_defense_levelup_point");
		dominantArmList = select<DominantArmEntity>("m_dominant_arm");
		enemyList = select<EnemyEntity>("m_enemy");
		enemyTeamDetailList = select<EnemyTeamDetailEntity>("m_enemy_team_detail");
		eventCalendarList = select<EventCalendarEntity>("m_event_calendar");
		eventList = select<EventEntity>("m_event");
		harmony2List = select<Harmony2Entity>("m_harmony2");
		harmonyList = select<HarmonyEntitiy>("m_harmony");
		limitBreakPointList = select<LimitBreakPointEntity>("m_limit_break_point");
		loginBonusList = select<LoginBonusEntity>("m_login_bonus");
		lotteryList = select<LotteryEntity>("m_lottery");
		managerList = select<ManagerEntity>("m_manager");
		managerSkillList = select<ManagerSkillEntity>("m_manager_skill");
		matchResultList = select<MatchResultEntity>("m_match_result");
		matchScoreList = select<MatchScoreEntity>("m_match_score");
		maxFreshnessList = select<MaxFreshnessEntity>("m_max_freshness");
		memberList = select<MemberEntity>("m_member");
		memberSkillList = select<MemberSkillEntity>("m_member_skill");
		memberSkill2List = select<MemberSkill2Entity>("m_member_skill2");
		priceList = select<PriceEntity>("m_price");
		randomEventList = select<RandomEventEntity>("m_random_event");
		tipsList = select<TipsEntity>("m_tips");
		titleList = select<TitleEntity>("m_title");
		trainingList = select<TrainingEntity>("m_training");
		tutorialList = select<TutorialEntity>("m_tutorial");
		// Built from memberList for constant-time lookups in getMember; if two rows share a serial
		// id, the later one in id order replaces the earlier.
		memberDic = new Dictionary<int, MemberEntity>();
		foreach (MemberEntity member in memberList) {
			memberDic[member.SerialId] = member;
		}
		isLoaded = true;
	}

	/// <summary>
	/// テーブルの全行を1列目（id）順に読み込む
	/// </summary>
	private static List<T> select<T>(string tableName) where T : new()
	{
		// ORDER BY 1 sorts by the first column, which gives the id order that index-based lookups
		// such as getCoachSkill depend on.
		return toEntityList<T>(new SqliteDatabase(DB_FILE_NAME).ExecuteQuery("SELECT * FROM " + tableName + " ORDER BY 1"));
	}

	/// <summary>
	/// 各行をエンティティに変換する
	/// カラムは大文字小文字とアンダースコアを無視して同名のプロパティに設定（NULLは設定しない）
	/// </summary>
	private static List<T> toEntityList<T>(DataTable table) where T : new()
	{
		// The column-to-property map is built once per table instead of once per row. Columns
		// without a matching writable property are skipped, and properties without a matching
		// column keep their default values.
		Dictionary<string, PropertyInfo> propertyDic = new Dictionary<string, PropertyInfo>();
		foreach (string column in table.Columns) {
			foreach (PropertyInfo property in typeof(T).GetProperties()) {
				if (property.CanWrite && normalize(property.Name) == normalize(column)) {
					propertyDic[column] = property;
				}
			}
		}
		List<T> entityList = new List<T>();
		foreach (DataRow row in table.Rows) {
			T entity = new T();
			foreach (KeyValuePair<string, PropertyInfo> pair in propertyDic) {
				object value = row[pair.Key];
				if (value != null) {
					// Convert.ChangeType cannot target a Nullable type, so an int? property is
					// converted as int and the result is then assigned.
					Type type = Nullable.GetUnderlyingType(pair.Value.PropertyType) ?? pair.Value.PropertyType;
					// InvariantCulture keeps string conversions independent of the device locale,
					// so a decimal point is always read as '.'.
					pair.Value.SetValue(entity, Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
				}
			}
			entityList.Add(entity);
		}
		return entityList;
	}

	/// <summary>
	/// 名前の比較用（小文字、アンダースコア無し）
	/// </summary>
	private static string normalize(string name)
	{
		// Both sides are normalized the same way, so the column serial_id and the property
		// SerialId both become serialid, and score_0 matches Score_0.
		return name.Replace("_", "").ToLowerInvariant();
	}
}
