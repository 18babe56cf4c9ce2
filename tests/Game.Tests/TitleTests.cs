/*
 * Exercises the title screen across simulated restarts: terms consent, login bonus and campaigns,
 * starting a new game over a save, continuing a saved run from several points, and a full
 * save/load round trip. Each test gets a fresh data directory, and Boot restarts the player on
 * that directory, so state carries across restarts. Boot captures console output and fails on any
 * "[error]" line. PlayRun builds a saved run up to the main screen, and SavedPrefs reads the prefs
 * file written there for comparison.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Xunit;
using UnityEngine;

/// <summary>
/// タイトル画面: 規約、ログインボーナスとキャンペーン、新しくはじめる、つづきから、セーブと再開
/// </summary>
public class TitleTests
{
	/// <summary>
	/// FindObjectOfType runs on every access, so this returns the title controller of whatever
	/// scene is current.
	/// </summary>
	static TitleController Title { get { return UnityEngine.Object.FindObjectOfType<TitleController>(); } }

	// 起動 (プレイヤーの再起動) してタイトルまで、エラーなしで
	static void Boot(string dir)
	{
		// Console output is captured during boot and restored in finally, then checked for error
		// lines.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { Play.Boot(dir); } finally { Console.SetOut(console); }
		Assert.DoesNotContain("[error]", output.ToString());
	}

	// 新しいデータで規約に同意し、新しくはじめて最初のメンバーを決め、メイン画面まで
	static string PlayRun()
	{
		string dir = Play.NewDataDir();
		Boot(dir);
		// Agrees to the terms, accepts the bonus, starts a new game, skips the opening and picks
		// the first member, ending on the main screen with a save.
		Play.Do("tap OnClick_AgreeButton", "tap OnClick_LoginBonusConfirmButton", "tap OnClick_NewGameButton", "tap OnClick_SkipButton",
			"tap OnClick_StartWithThisMemberButton", "tap OnClick_Member 1", "tap OnClick_YesButton");
		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);
		return dir;
	}

	static Dictionary<string, string[]> SavedPrefs(string dir)
	{
		// playerprefs.json in the data directory maps each key to an array of strings.
		return JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(Path.Combine(dir, "playerprefs.json")));
	}

	[Fact]
	public void FirstBootTermsMustBeAgreedThenLoginBonusIsGivenAndSurvivesARestart()
	{
		string dir = Play.NewDataDir();
		Boot(dir);
		// A fresh directory has no saved run, so Continue is disabled.
		Assert.False(Title.ContinueButton.interactable);
		// Disagreeing swaps the policy panel for the must-agree panel, and Back swaps them again.
		Play.Do("tap OnClick_DisagreeButton");
		Assert.True(Title.NeedAgreePanel.activeSelf);
		Assert.False(Title.PolicyPanel.activeSelf);
		Play.Do("tap OnClick_BackButton");
		Assert.True(Title.PolicyPanel.activeSelf);
		Assert.False(Title.NeedAgreePanel.activeSelf);
		Assert.Contains("[open] http", Play.Do("tap OnClick_PolicyButton"));

		string screen = Play.Do("tap OnClick_AgreeButton");
		// Consent is saved as 1, and the first-day bonus from LoginBonusList[0] is granted and
		// dated today.
		Assert.Equal(1, PlayerPrefs.GetInt("ConsentPolicy"));
		Assert.Contains("ログイン1日目のボーナス", screen);
		Assert.Equal(SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[0].AddPoint, Play.Data.LoginBonusPoint);
		Assert.Equal(DateTime.Today, Play.Data.LastGetLoginBonusDay);

		// 同じ日にボーナス画面のまま終了して再起動: 規約もボーナスも出ず、今日のキャンペーンは確認済みになる
		Boot(dir);
		Assert.False(Title.PolicyPanel.activeSelf);
		Assert.False(Title.LoginBonusPanel.activeSelf);
		Assert.True(Play.Data.ReadTodayCampaign);
	}

	[Fact]
	public void LaterDayGivesTheDaysBonusShowsCampaignsAndTheCollectionReward()
	{
		string dir = Play.NewDataDir();
		Boot(dir);
		Play.Do("tap OnClick_AgreeButton", "tap OnClick_LoginBonusConfirmButton");
		// 400日前に始め、昨日ボーナスを受け取り、図鑑がすべてそろった状態
		Play.Data.StartTime = DateTime.Today.AddDays(-400);
		Play.Data.LastGetLoginBonusDay = DateTime.Today.AddDays(-1);
		foreach (List<bool> list in new[] { Play.Data.MemberCollectionList, Play.Data.CoachCollectionList, Play.Data.ManagerCollectionList })
			for (int i = 0; i < list.Count; i++) list[i] = true;
		Play.Data.Save();
		int ticket = Play.Data.Ticket, bonusPoint = Play.Data.LoginBonusPoint;

		Boot(dir);
		List<LoginBonusEntity> bonuses = SingletonMonoBehaviour<DbData>.Instance.LoginBonusList;
		// The bonus row is the elapsed day count capped at the last row: after 400 days it is row
		// 400 if the list is that long, otherwise the last row.
		LoginBonusEntity bonus = bonuses[Math.Min(400, bonuses.Count - 1)];
		Assert.Equal(400, Play.Data.ElapsedDay);
		Assert.Equal(ticket + bonus.AddTicket, Play.Data.Ticket);
		Assert.Equal(bonusPoint + bonus.AddPoint, PlayerPrefs.GetInt("LoginBonusPoint"));
		// The displayed day is the elapsed days plus 1, so 400 days shows day 401.
		Assert.Contains("ログイン401日目のボーナス", Title.LoginBonusPanel.transform.Find("Frame/Text1").GetComponent<UnityEngine.UI.Text>().text);

		// The newest campaign's comment is expected on the panel.
		string comment = SingletonMonoBehaviour<DbData>.Instance.CampaignList.Last().Comment;
		Play.Do("tap OnClick_LoginBonusConfirmButton");
		Assert.True(Title.CampaignPanel.activeSelf);
		Assert.Contains(comment, Title.CampaignText.text);
		// The text is cleared so the past-campaign button has to write the comment again.
		Title.CampaignText.text = "";
		Play.Do("tap OnClick_PastCampaignButton");
		Assert.Contains(comment, Title.CampaignText.text);
		Play.Do("tap OnClick_CampaignConfirmButton");
		Assert.Equal(1, PlayerPrefs.GetInt("ReadTodayCampaign"));
		// With every collection complete, confirming the campaign shows the collection reward
		// panel.
		Assert.True(Title.TitleCompleteRewardPanel.activeSelf);

		Play.Do("tap OnClick_GetCollectionCompleteReward");
		Assert.Equal(1, PlayerPrefs.GetInt("IsGetCollectionCompleteReward"));
		GameData d = Play.Data;
		// The reward member may end up on the second bench, in the reward list or in the duplicate
		// list; any of them passes.
		Assert.Contains(d.MyTeamSubMember2List.Concat(d.RewardMyTeamMemberList).Concat(d.DuplicateMemberList), m => m.SerialId == 1752);
	}

	[Fact]
	public void NewGameOnASavedRunAsksFirstAndYesResetsWithoutDoublingItemPopupTimes()
	{
		string dir = PlayRun();
		Boot(dir);
		// Two popup times are saved before the reset, so the reset can be checked for leaving the
		// list empty rather than doubled.
		Play.Data.ItemPopupTimeList = new List<DateTime?> { null, DateTime.Now };
		Play.Data.Save();

		Play.Do("tap OnClick_NewGameButton");
		Assert.True(Title.Confirm.activeSelf);
		// No closes the confirm dialog and keeps the saved turn at 1.
		Play.Do("tap OnClick_NoButton");
		Assert.False(Title.Confirm.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Turn"));

		Play.Do("tap OnClick_NewGameButton", "tap OnClick_YesButton");
		Assert.Equal("S2_Opening", UnityPlayer.CurrentScene);
		// Yes starts over at turn 0 in the opening scene.
		Assert.Equal(0, Play.Data.Turn);
		// リセットは Load を 2 回通る (TakeOverData と DataClear): 一覧は作り直され、増えない
		Assert.Empty(Play.Data.ItemPopupTimeList);
		Assert.Equal(0, PlayerPrefs.GetInt("ItemPopupTimeCount"));
	}

	[Fact]
	public void ContinueAfterARestartResumesTheSavedRun()
	{
		string dir = PlayRun();
		GameData d = Play.Data;
		int turn = d.Turn, point = d.Point, ticket = d.Ticket;
		// Serial ids of fielders, pitchers and bench 1, in order, are compared after the restart.
		List<int> roster = d.FielderList.Concat(d.PitcherList).Concat(d.SubMember1List).Select(m => m.SerialId).ToList();

		Boot(dir);
		Assert.True(Title.ContinueButton.interactable);
		Play.Do("tap OnClick_ContinueButton");
		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);
		d = Play.Data;
		Assert.Equal(turn, d.Turn);
		Assert.Equal(point, d.Point);
		Assert.Equal(ticket, d.Ticket);
		Assert.Equal(roster, d.FielderList.Concat(d.PitcherList).Concat(d.SubMember1List).Select(m => m.SerialId).ToList());
	}

	[Fact]
	public void ContinueAfterVisitingOthersFromTheTitleResumesWhereTheRunWasLeft()
	{
		// オープニングを飛ばしてメンバー選びの画面で終了し、再起動してタイトル → その他 → 戻る → 続きから
		string dir = Play.NewDataDir();
		Boot(dir);
		Play.Do("tap OnClick_AgreeButton", "tap OnClick_LoginBonusConfirmButton", "tap OnClick_NewGameButton", "tap OnClick_SkipButton");
		Assert.Equal("S3_DefaultMember", UnityPlayer.CurrentScene);
		Boot(dir);
		Play.Do("tap OnClick_OthersButton", "tap OnClick_BackButton");
		Assert.Equal("S1_Title", UnityPlayer.CurrentScene);
		Play.Do("tap OnClick_ContinueButton");
		Assert.Equal("S3_DefaultMember", UnityPlayer.CurrentScene);
	}

	[Fact]
	public void ContinueResumesAnEndedTrainingAndThenAnEndedMatchThroughTheirProcesses()
	{
		string dir = PlayRun();
		// 試合のあるターン 15 の練習が終わったところで終了した状態
		Play.Data.Turn = 15;
		// Scene id 5 with IsEndTraining means the run stopped right after training at turn 15, a
		// match turn. Continue goes straight to the match and clears the flag.
		Play.Data.CurrentScenesId = 5;
		Play.Data.IsEndTraining = true;
		Play.Data.Save();

		Boot(dir);
		Play.Do("tap OnClick_ContinueButton");
		Assert.Equal("S12_Match", UnityPlayer.CurrentScene);
		Assert.Equal(0, PlayerPrefs.GetInt("IsEndTraining"));

		Play.Do("tap OnClick_MatchStartButton", "tap OnClick_MatchStartConfirmYesButton");
		// The match result saves IsEndMatch as 1 before any post-match step.
		Assert.Equal(1, PlayerPrefs.GetInt("IsEndMatch"));

		// 試合の結果が出たところで終了して再起動: 試合をやり直さず、試合後の処理へ進む
		Boot(dir);
		Play.Do("tap OnClick_ContinueButton");
		// After the second restart the match is not replayed. The post-match step clears
		// IsEndMatch and records the result in the slot for turn 15 in MatchTurnList.
		Assert.NotEqual("S12_Match", UnityPlayer.CurrentScene);
		Assert.False(Play.Data.IsEndMatch);
		Assert.Equal(Play.Data.IsMatchWin, Play.Data.MatchResultList[Play.Data.MatchTurnList.IndexOf(15)]);
	}

	[Fact]
	public void ATournamentMatchContinuedAfterARestartKeepsItsAttributeAndCountsItsWin()
	{
		string dir = PlayRun();
		// 地方大会の試合があるターン 15 に練習して試合画面へ進み、そこで終了して再起動、続きから
		Play.Data.Turn = 15;
		// Training and then Next at turn 15 leads to the tournament match scene.
		Play.Do("tap OnClick_TrainingButton", "tap OnClick_TrainingMenuButton 0", "tap OnClick_NextButton");
		Assert.Equal("S12_Match", UnityPlayer.CurrentScene);
		Boot(dir);
		Play.Do("tap OnClick_ContinueButton");
		Assert.Equal("S12_Match", UnityPlayer.CurrentScene);
		// After the restart the first event still carries MatchAttribute 1.
		Assert.Equal((int?)1, Play.Data.EventList[0].MatchAttribute);

		// 勝てば地方大会の勝利に数える
		Play.Do("tap OnClick_MatchStartButton", "tap OnClick_MatchStartConfirmYesButton");
		// Index 1 of LastScoreAchievementList counts this tournament's wins: it is 1 only if the
		// match was won.
		Assert.Equal(Play.Data.IsMatchWin ? 1 : 0, Play.Data.LastScoreAchievementList[1]);
	}

	[Fact]
	public void EverythingSavedIsLoadedBackTheSame()
	{
		string dir = PlayRun();
		Play.Data.ItemPopupTimeList = new List<DateTime?> { null, DateTime.Now };
		Play.Data.PreviousScenesId = 1;	// タイトルが開始時に設定する値
		Play.Data.Save();
		Dictionary<string, string[]> saved = SavedPrefs(dir);

		// The reboot loads the save and saves it again; the result must have the same key set and
		// the same value array for every key.
		Boot(dir);
		Play.Data.Save();
		Dictionary<string, string[]> again = SavedPrefs(dir);
		// Keys are sorted ordinally before comparison because dictionary order is not defined.
		Assert.Equal(saved.Keys.OrderBy(k => k, StringComparer.Ordinal), again.Keys.OrderBy(k => k, StringComparer.Ordinal));
		foreach (string key in saved.Keys) Assert.True(saved[key].SequenceEqual(again[key]), key);
	}
}
