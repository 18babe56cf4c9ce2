/*
 * Plays scheduled matches by building a save that sits just before a match, rebooting and
 * continuing into the match screen. BootToMatch builds that save: it sets the turn, the scene id,
 * the training levels and the squad strength, saves, can rewrite the master database, and then
 * reboots. PlayToResult plays one match and checks the bookkeeping that every result shares:
 * points, saved flags, the replayed score and the training-level change. The tests then check what
 * follows, including the next scene, skills, the enemy and order screens, and sharing.
 */
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// 予定の試合 (S12_Match): 試合、相手チーム (S13_EnemyTeam) とオーダー設定、SNS シェア
/// </summary>
public class MatchTests
{
	// 新しくはじめて初期メンバーを決め、turn の練習を終えたところからタイトルの「続きから」で試合画面へ (masterSql はその前にマスタを書き換える)
	static Match BootToMatch(int turn, double strength = 1.0, string masterSql = null, params object[] args)
	{
		// Each call starts from a fresh folder, so matches never share a save.
		string dir = Play.NewDataDir();
		Play.Boot(dir);
		Play.Do("tap OnClick_AgreeButton", "tap OnClick_LoginBonusConfirmButton",
			"tap OnClick_NewGameButton", "tap OnClick_SkipButton", "tap OnClick_StartWithThisMemberButton",
			"press Canvas/MemberField/MemberGameObjectList3", "tap OnClick_YesButton");
		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);
		GameData data = Play.Data;
		data.Turn = turn;
		// Scene 5 with IsEndTraining set makes Continue open S12_Match, as the assert checks.
		data.CurrentScenesId = 5;
		data.IsEndTraining = true;
		for (int i = 0; i < 6; i++) data.TrainingLevelList[i] = 5;
		foreach (MemberData m in data.FielderList.Concat(data.PitcherList).Concat(data.SubMember1List))
		{
			// Stats are scaled by strength, so 1.0 leaves them unchanged and 3.0 triples them.
			for (int s = 0; s < 13; s++) m.StatusList[s] *= strength;
		}
		data.Save();
		// The master database is changed after the save and before the reboot. The args bind to
		// parameters such as @p0.
		if (masterSql != null) new SqliteDatabase("master.db").ExecuteNonQuery(masterSql, args);
		Play.Boot(dir);
		Play.Do("tap OnClick_ContinueButton");
		Assert.Equal("S12_Match", UnityPlayer.CurrentScene);
		return Object.FindObjectOfType<Match>();
	}

	static string TextAt(string path) { return GameObject.Find(path).GetComponent<Text>().text; }

	// 開始 → いいえ (何も起きない) → 開始 → はい → (スコアボードが1イニングずつ埋まる) → スキップ: 勝敗、ポイント、練習レベル
	static bool PlayToResult(Match match)
	{
		GameData data = Play.Data;
		int point = data.Point;
		int levels = data.TrainingLevelList.Sum();
		// No closes the panel without starting the match.
		Play.Do("tap OnClick_MatchStartButton", "tap OnClick_MatchStartConfirmNoButton");
		Assert.False(match.MatchStartConfirmPanel.activeSelf);
		Assert.False(data.IsEndMatch);
		// Yes marks the match ended and saves that at once, and the earned points are held in
		// MatchGetPoint.
		Play.Do("tap OnClick_MatchStartButton", "tap OnClick_MatchStartConfirmYesButton");
		Assert.True(data.IsEndMatch);
		Assert.Equal(1, PlayerPrefs.GetInt("IsEndMatch"));
		int got = data.MatchGetPoint;
		Assert.True(got > 0);
		// Waiting 30 lets the scoreboard replay fill, up to the cell for the 18th half-inning.
		Play.Do("wait 30");
		Assert.False(string.IsNullOrEmpty(TextAt("Canvas/ScoreBoards/ScoreBoard1/Score/Score18")));
		// Totals are read as mine-theirs; the equality check below confirms the order.
		string replayed = TextAt("Canvas/MatchObj/MatchTotalScore2Obj") + "-" + TextAt("Canvas/MatchObj/MatchTotalScore1Obj");

		Play.Do("tap OnCilck_SkipButton");
		int mine = int.Parse(match.MyTeamScoreText.text);
		int theirs = int.Parse(match.EnemyTeamScoreText.text);
		// A draw counts as a loss here.
		bool won = mine > theirs;
		Assert.Equal(mine + "-" + theirs, replayed);
		Assert.Equal(won, data.IsMatchWin);
		Assert.StartsWith(won ? "試合に勝利！" : "試合に敗北", match.ResultText.text);
		// Pending points move into Point and MatchGetPoint is cleared.
		Assert.Equal(point + got, data.Point);
		Assert.Equal(0, data.MatchGetPoint);
		int moved = data.TrainingLevelList.Sum() - levels;
		// A win raises the training-level total by 0 to 2, and a loss lowers it by 0 or 1. The
		// result text mentions this only when the total changed.
		Assert.InRange(moved, won ? 0 : -1, won ? 2 : 0);
		Assert.Equal(moved != 0, match.ResultText.text.Contains("練習レベルが"));
		return won;
	}

	[Fact]
	public void ScheduledMatchesAreWonOrLostAndLeadToTheNextScene()
	{
		// 強いチームで序盤の弱い相手に: 勝ち負けが決まり、次のターンのメインへ
		Match match = BootToMatch(15, 3.0);
		bool won = PlayToResult(match);
		Play.Do("tap OnClick_CloseSNSButton", "tap OnClick_NextSceneButton");
		Assert.Equal(match.MyTeamScoreText.text + " - " + match.EnemyTeamScoreText.text, match.NewspaperPoint.text);
		Play.Do("wait 3", "tap OnClick_NewspaperButton");
		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);
		// The turn advances from 15 to 16, and MatchResultList[0] stores this first result.
		Assert.Equal(16, Play.Data.Turn);
		Assert.Equal(won, Play.Data.MatchResultList[0]);
		Assert.False(Play.Data.IsEndMatch);

		// そのままのチームで最後の夏の決勝に: 結果のイベントへ、その後はドラフト
		match = BootToMatch(267);
		won = PlayToResult(match);
		Play.Do("tap OnClick_CloseSNSButton", "tap OnClick_NextSceneButton", "wait 3", "tap OnClick_NewspaperButton");
		Assert.Equal("S6_Event", UnityPlayer.CurrentScene);
		Assert.Equal(267, Play.Data.Turn);
		// The turn-267 match is stored at index 55. The event condition is 3 on a win and 2 on a
		// loss.
		Assert.Equal(won, Play.Data.MatchResultList[55]);
		Assert.Equal(won ? 3 : 2, Play.Data.EventList[0].Condition);
		Assert.True(Play.Data.IsGotoDraftScene);
	}

	[Fact]
	public void MemberSkillsRaiseOnlyThePlayersRolls()
	{
		// どの選手にも必ず発動するスキル: 打撃と守備の安定感が 100000 上がる
		BootToMatch(15, 1.0, "UPDATE m_member_skill SET trigger_percentage = 100, random_num_attack_min = @p0, random_num_attack_max = @p0, "
			+ "random_num_defense_min = @p0, random_num_defense_max = @p0; INSERT INTO m_member_skill2 (serial_id, skill_id, member_id) "
			+ "SELECT 1000 + member_id, 1, member_id FROM (SELECT DISTINCT member_id FROM m_member)", 100000);
		string output = Play.Do("tap OnClick_MatchStartButton", "tap OnClick_MatchStartConfirmYesButton");
		// Parsing uses the invariant culture, so the decimal point reads the same under any
		// locale.
		double[] damage = Regex.Matches(output, @"damage = (\S+), score").Select(m => double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)).ToArray();
		Assert.Equal(18, damage.Length);
		// 奇数の半イニングは相手の攻撃 (自分の守備だけが強い)、偶数は自分の攻撃 (自分の打撃だけが強い)
		for (int i = 0; i < 18; i += 2)
		{
			// Index i is half-inning i + 1, so even indexes are the opponent's attacks and odd
			// indexes are my own.
			Assert.InRange(damage[i], double.MinValue, 0.01);
			Assert.InRange(damage[i + 1], 10, double.MaxValue);
		}
	}

	[Fact]
	public void EnemyTeamAndOrderSettingOpenFromTheMatchAndComeBack()
	{
		Match match = BootToMatch(267);
		string enemyPower = match.EnemyTeamPowerText.text;
		Play.Do("tap OnClick_EnemyTeamButton");
		Assert.Equal("S13_EnemyTeam", UnityPlayer.CurrentScene);
		Assert.Equal(enemyPower, TextAt("Canvas/TeamPower/TeamPowerValue"));
		// The enemy roster in batting order must match the nine rows shown.
		var roster = DbData.Instance.getEnemyTeamList(Play.Data.EnemyTeamId).OrderBy(e => e.BattingOrder).ToList();
		var field = Object.FindObjectOfType<MemberFieldController>();
		for (int i = 0; i < 9; i++)
		{
			Assert.Equal(roster[i].Name, field.MemberGameObjectList[i].transform.Find("Detail/Name").GetComponent<Text>().text);
		}
		Play.Do("tap OnClick_BackButton");
		Assert.Equal("S12_Match", UnityPlayer.CurrentScene);

		// オーダー設定: メイン画面 (試合用メニュー) で自動オーダー、戻ると試合画面がそのオーダーの戦力を示す
		Play.Do("tap OnClick_OrderSettingButton");
		// Order setting opens the main screen with the match menu shown.
		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);
		Assert.True(Object.FindObjectOfType<MainController>().Menu2Pacel.activeSelf);
		Play.Do("tap OnClick_TacticsButton", "tap OnClick_OrderChangeButton", "tap OnClick_AutoSortButton", "tap OnClick_AutoSortInfomationYes",
			"tap OnClick_MemberChangeAcceptButton");
		string power = TextAt("Canvas/TeamPower/TeamPowerValue");
		Play.Do("tap OnClick_BackButton");
		Assert.Equal("S12_Match", UnityPlayer.CurrentScene);
		// Returning saves scene id 12, and the match screen shows the power of the new order.
		Assert.Equal(12, PlayerPrefs.GetInt("CurrentScenesId"));
		Assert.Equal(power, Object.FindObjectOfType<Match>().MyTeamTeamPowerText.text);
	}

	[Fact]
	public void EachShareAfterTheMatchAddsItsRewardOnce()
	{
		Match match = BootToMatch(15);
		PlayToResult(match);
		Assert.True(match.SNS.activeSelf);
		GameData data = Play.Data;
		int point = data.Point, ticket = data.Ticket;
		int reward = GameReward.GetSnsSharePoint();

		// A share opens the tweet intent URL and pays the reward at once.
		Assert.Contains("[open] https://twitter.com/intent/tweet?text=", Play.Do("tap OnClick_TwitterButton"));
		Assert.Equal(point + reward, data.Point);
		Assert.Equal(ticket + 1, PlayerPrefs.GetInt("Ticket"));
		Assert.False(match.TwitterButton.interactable);
		// The first share also sets title collection entry 6.
		Assert.True(data.TitleCollectionList[6]);
		Assert.Equal(reward + "ポイントを獲得！", TextAt("Canvas/GetSharePointPanel/PointText"));
		// 使ったボタンはもう押せない: 2回目のタップは何も与えない
		Play.Do("tap OnClick_ConfirmButton");
		// UnityPlayer.Run is called directly so the refusal can be read without Play.Do failing.
		Assert.Contains("Canvas/SNS/TwitterButton is not interactable", UnityPlayer.Run("tap OnClick_TwitterButton"));
		Assert.Equal(point + reward, data.Point);
		Play.Do("tap OnClick_LineButton", "tap OnClick_ConfirmButton", "tap OnClick_FacebookButton");
		// After three shares, the saved points hold 3 × reward more. Closing the panel then
		// enables the next-scene button.
		Assert.Equal(point + 3 * reward, PlayerPrefs.GetInt("Point"));
		Assert.Equal(ticket + 3, data.Ticket);
		Assert.False(match.SNS.activeSelf);
		Assert.True(match.NextSceneButton.interactable);
	}
}
