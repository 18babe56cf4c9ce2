/*
 * Tests one turn of training, the events that follow it (scheduled, random, graduation and
 * promotion) and the main screen's growth display. Helpers boot to turn 1 with the tutorial
 * closed, gather main or bench members, read a UI Text by object path, tap event pages through to
 * the main screen, and run one training. The expected stats, points and stamina are worked out
 * from database rows, constants and the result text, because the outcome of each training is read
 * back from what the screen says.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// 1ターンの練習と、そのあとのイベント（予定・ランダム・卒団・進級）、メイン画面の成長報告
/// </summary>
public class TrainingTests
{
	static GameData Data { get { return Play.Data; } }

	// 新しくはじめて、チュートリアルを閉じたメイン画面（ターン1）まで
	static string BootToMain()
	{
		string dir = Play.NewGame();
		Play.Do("tap OnClick_TutorialCloseButton");
		return dir;
	}

	static List<MemberData> Team(bool main)
	{
		// The main team is fielders plus pitchers; the bench is both sub lists.
		return (main ? Data.FielderList.Concat(Data.PitcherList) : Data.SubMember1List.Concat(Data.SubMember2List)).ToList();
	}

	static string Text(string path) { return GameObject.Find(path).GetComponent<Text>().text; }

	// イベント画面の文をタップで進めてメイン画面まで行き、表示された文を返す
	static List<string> ClickToMain()
	{
		var pages = new List<string>();
		// Reads each event page and clicks, for up to 30 pages, until the scene leaves S6_Event;
		// it must end on the main screen.
		for (int i = 0; i < 30 && UnityPlayer.CurrentScene == "S6_Event"; i++)
		{
			pages.Add(Text("Canvas/mainContentsText"));
			Play.Do("click");
		}
		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);
		return pages;
	}

	// メイン画面から練習を1回行い、結果の文を返す
	static string Train(int type)
	{
		Play.Do("tap OnClick_TrainingButton", "tap OnClick_TrainingMenuButton " + type);
		return Text("Canvas/ResultPanel/ResultText");
	}

	[Fact]
	public void TrainingRaisesTheTrainedStatsOfTheTeamThenTheTurnGoesOn()
	{
		BootToMain();
		string[] names = { "ミート", "パワー", "走力", "肩力", "守備力", "球速", "コントロール", "スタミナ", "変化球" };
		// Points are indexed by how many stats were raised: 0 failed, 1 success, 2 super success,
		// 3 ultra success.
		int[] points = { ConstValue.TrainingFailedPoint, ConstValue.TrainingSuccessPoint, ConstValue.TrainingSuperSuccessPoint, ConstValue.TrainingUltraSuccessPoint };
		foreach (int type in new[] { 0, 5 })
		{
			int turn = Data.Turn, point = Data.Point, stamina = Data.CurrentStamina;
			double score = Data.LastScoreBaseValue;
			// Copies every member's stat list for both teams before training.
			var before = new[] { Team(true), Team(false) }.Select(t => t.Select(m => m.StatusList.ToList()).ToList()).ToList();
			// Training rows are looked up by 1-based type and the current level; the values follow
			// the same order as names.
			TrainingEntity row = DbData.Instance.getTrainigData(type + 1, Data.TrainingLevelList[type]);
			double[] values = { row.Meet, row.Power, row.Run, row.Throw, row.Defence, row.Speed, row.Controll, row.Stamina, row.BreakingBall };

			Play.Do("tap OnClick_TrainingButton");
			Assert.Equal("S5_Training", UnityPlayer.CurrentScene);
			Assert.Equal(row.Name + "練習 Lv" + Data.TrainingLevelList[type], Text("Canvas/TrainingTextList" + type));
			Play.Do("tap OnClick_TrainingMenuButton " + type);
			string result = Text("Canvas/ResultPanel/ResultText");
			// Scene id 5 and IsEndTraining = 1 are saved right after training.
			Assert.Equal(5, PlayerPrefs.GetInt("CurrentScenesId"));
			Assert.Equal(1, PlayerPrefs.GetInt("IsEndTraining"));

			// 上がった能力の数（0..3）で結果のポイントが決まり、大成功以上は鮮度が1戻る
			int ups = Regex.Matches(result, "上がった。").Count;
			// The bonus rate comes from the login-bonus row for the elapsed day, capped at the
			// last row.
			double rate = DbData.Instance.LoginBonusList[Math.Min(Data.ElapsedDay, DbData.Instance.LoginBonusList.Count - 1)].BonusRateTraining;
			// Worked example: 2 raised stats at rate 1.0 add SuperSuccessPoint. Points are
			// truncated to int, while the score keeps the full double.
			Assert.Equal(point + (int)(points[ups] * rate), Data.Point);
			Assert.Equal(score + points[ups] * rate, Data.LastScoreBaseValue);
			// Each turn costs UseStaminaByTurn, and 2 or more raised stats give
			// AddStamina_TrainingSuperSuccess back.
			Assert.Equal(stamina - ConstValue.UseStaminaByTurn + (2 <= ups ? ConstValue.AddStamina_TrainingSuperSuccess : 0), Data.CurrentStamina);
			Assert.Equal(0 < ups, Data.TrainingSuccess);

			// 上がったと書かれた能力だけ、全員が上限まで上がる（控えは半分）
			for (int t = 0; t < 2; t++)
			{
				List<MemberData> members = Team(t == 0);
				for (int m = 0; m < members.Count; m++)
				{
					for (int s = 0; s < 13; s++)
					{
						// Status indices 8 to 12 all use column 8, breaking balls, because the
						// training row has one value for them.
						int column = Math.Min(s, 8);
						double old = before[t][m][s], now = members[m].StatusList[s];
						// The cap is the stat's stage-1 limit value.
						double cap = members[m].GetLimitStatusValue((MemberEntity.StatusType)s, 1);
						// Bench players gain the row value times
						// TrainingSecondTeamTrainingCorrectValue.
						double raised = old + values[column] * (t == 0 ? 1 : ConstValue.TrainingSecondTeamTrainingCorrectValue);
						// A stat must be unchanged if the result does not name it as raised or it
						// was already at its cap. Otherwise it equals old plus gain, or it stopped
						// at the cap when the gain reached within 0.1 of it.
						if (!result.Contains(names[column] + "が" + values[column] + "上がった。") || cap <= old)
							Assert.Equal(old, now);
						else
							Assert.True(Math.Abs(now - raised) < 1e-9 || (now == cap && cap - 0.1 <= raised), names[column] + ": " + old + " -> " + now);
					}
				}
			}

			// 動画のターンのカウントは 0 で止まる (-1 は視聴した印)
			Data.ShowMovieRemainTurn = 0;
			Play.Do("tap OnClick_NextButton");
			Assert.Equal(0, PlayerPrefs.GetInt("IsEndTraining"));
			ClickToMain();
			Assert.Equal(turn + 1, Data.Turn);
			// The saved count stays at 0 instead of going below.
			Assert.Equal(0, PlayerPrefs.GetInt("ShowMovieRemainTurn"));
		}
	}

	[Fact]
	public void MainScreenShowsTheFreshnessAfterTrainingAndAfterTheFreshnessVideo()
	{
		BootToMain();
		Assert.Equal("20", Text("Canvas/CurrentStaminaText"));
		// 練習で 2 減り、大成功以上なら結果のとおり 1 戻る
		string result = Train(0);
		Play.Do("tap OnClick_NextButton");
		ClickToMain();
		// Freshness starts at 20 and training costs 2, so it ends at 18, or at 19 when the result
		// reports a 1-point recovery.
		Assert.Equal(result.Contains("鮮度が1回復！") ? "19" : "18", Text("Canvas/CurrentStaminaText"));
		// 鮮度回復の動画 (30 回復、上限 20) を見ると、メイン画面のまま回復した値になる
		Play.Do("tap OnClick_StaminaMovieButton", "tap OnClick_StaminaMovieButtonYes");
		// The video restores 30 but is clamped at the 20 maximum.
		Assert.Equal("20", Text("Canvas/CurrentStaminaText"));
		Assert.Equal(20, Data.CurrentStamina);
	}

	[Fact]
	public void TooLittleFreshnessRefusesTrainingAndBackReturnsToMain()
	{
		BootToMain();
		// Freshness is one below the per-turn cost, so training must be refused.
		Data.CurrentStamina = ConstValue.UseStaminaByTurn - 1;
		Data.Save();
		int turn = Data.Turn, point = Data.Point;
		Play.Do("tap OnClick_TrainingButton", "tap OnClick_TrainingMenuButton 2");
		Assert.True(GameObject.Find("Canvas/NoStaminaPanel").activeSelf);
		Assert.StartsWith("鮮度が足りません", Text("Canvas/NoStaminaPanel/NoStaminaText"));
		Assert.False(GameObject.Find("Canvas/ResultPanel").activeSelf);
		Assert.Equal(ConstValue.UseStaminaByTurn - 1, Data.CurrentStamina);
		Assert.Equal(point, Data.Point);

		// 練習していないので次へは進めず、戻るとメイン画面のまま同じターン
		Assert.Contains("is not shown", UnityPlayer.Run("tap OnClick_NextButton"));
		Assert.Equal("S5_Training", UnityPlayer.CurrentScene);
		Play.Do("tap OnClick_BackButton");
		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);
		Assert.Equal(turn, Data.Turn);
	}

	[Fact]
	public void MainScreenLightsTheTrainedStatsAndShowsTheGrowthReportUntilClosed()
	{
		BootToMain();
		Data.ShowTutorial = false;
		Data.Save();
		bool lit = false, reported = false;
		// Up to 13 trainings, cycling types 0 to 5, until both the red highlight and the growth
		// report have been seen.
		for (int i = 0; i < 13 && !(lit && reported); i++)
		{
			Train(i % 6);
			bool success = Data.TrainingSuccess;
			// The success flag and the raised-stat type and index are read before Next clears
			// them.
			int type = Data.TrainingUpStatus1Type, index = Data.TrainingUpStatus1Index;
			Play.Do("tap OnClick_NextButton");
			ClickToMain();
			Assert.False(Data.TrainingSuccess);
			// The highlight is checked only when the raised stat type matches the current display
			// type; the index picks the Data column.
			if (success && type == (int)Data.DisplayType)
			{
				Assert.Equal(Color.red, GameObject.Find("Canvas/MemberField/Member/Fielder/FielderStatus/1/Data" + index).GetComponent<Text>().color);
				lit = true;
			}

			var report = Data.RotInfomationList.Concat(Data.RotInfomation2List).Concat(Data.NewMemberAndStaffInfomationList).Concat(Data.LimitBreakImfomationList).ToList();
			// The information panel is shown exactly when any report list has entries, and it
			// lists every entry.
			Assert.Equal(0 < report.Count, GameObject.Find("Canvas/InfomationPanel").activeSelf);
			if (0 < report.Count)
			{
				Assert.All(report, x => Assert.Contains(x, Text("Canvas/InfomationPanel/InfomationText")));
				Play.Do("tap OnClick_RotInfomationButton");
				Assert.False(GameObject.Find("Canvas/InfomationPanel").activeSelf);
				// Closing the panel clears the rot and new-member/staff report lists.
				Assert.Empty(Data.RotInfomationList.Concat(Data.NewMemberAndStaffInfomationList));
				reported = true;
			}
		}
		Assert.True(lit && reported);
	}

	[Fact]
	public void RandomEventAppliesItsPointsAndStatChangesAndIsSaved()
	{
		BootToMain();
		// 予定のイベントがないターンの練習のあと、6割でランダムイベント
		for (int i = 0; i < 12 && UnityPlayer.CurrentScene != "S6_Event"; i++)
		{
			Train(i % 6);
			int point = Data.Point;
			var before = Team(true).Concat(Team(false)).Select(m => m.StatusList.ToList()).ToList();
			Play.Do("tap OnClick_NextButton");
			// No event this turn, so the loop tries the next training.
			if (UnityPlayer.CurrentScene != "S6_Event")
				continue;

			Assert.True(Data.IsRandomEvent);
			Assert.Equal(6, PlayerPrefs.GetInt("CurrentScenesId"));
			Assert.Equal(1, PlayerPrefs.GetInt("IsEndEvent"));
			Assert.Equal(Data.Point, PlayerPrefs.GetInt("Point"));
			int turn = Data.Turn;
			List<string> pages = ClickToMain();
			string text = string.Join("\n", pages);
			// The points gained are parsed from the event text and must match the saved total.
			int gained = int.Parse(Regex.Match(text, @"(\d+)ポイント獲得。").Groups[1].Value);
			Assert.Equal(point + gained, PlayerPrefs.GetInt("Point"));
			// 変わった能力の数だけ「上がった／下がった」の行がある
			var after = Team(true).Concat(Team(false)).Select(m => m.StatusList.ToList()).ToList();
			// Counts changed stat entries across all members; Zip pairs members and stats in the
			// same order before and after.
			int changed = before.Zip(after, (b, a) => b.Zip(a, (x, y) => x != y).Count(c => c)).Sum();
			// The last page has one raised/lowered line per changed stat.
			Assert.Equal(Regex.Matches(pages.Last(), "(上がった|下がった)。").Count, changed);
			Assert.False(Data.IsRandomEvent);
			Assert.Equal(turn + 1, Data.Turn);
			return;
		}
		Assert.Fail("no random event in 12 turns");
	}

	[Fact]
	public void GraduationTurnShowsItsEventAndRemovesTheThirdYears()
	{
		BootToMain();
		// The starting roster has third-years, so their removal can be observed.
		Assert.Contains(Team(true).Concat(Team(false)), m => m.Grade == 3);
		// Sets the turn one before graduation, so the next training leads into it.
		Data.Turn = ConstValue.Leave3GradeMembersTurn1 - 1;
		Data.Save();

		Train(1);
		Play.Do("tap OnClick_NextButton");
		List<string> pages = ClickToMain();
		// The graduation event is the condition-4 event scheduled for that turn.
		Assert.Contains(DbData.Instance.EventList.First(e => e.HappenTurn == ConstValue.Leave3GradeMembersTurn1 && e.Condition == 4).Message, pages);
		Assert.DoesNotContain(Team(true).Concat(Team(false)), m => m.Grade == 3);
		Assert.Equal(ConstValue.Leave3GradeMembersTurn1 + 1, Data.Turn);
	}

	[Fact]
	public void ContinueAfterAnEndedRandomEventShowsTheNextEventsOwnText()
	{
		string dir = BootToMain();
		// 卒団の前のターンのランダムイベント中にアプリを閉じたところから再開する
		Data.Turn = ConstValue.Leave3GradeMembersTurn1 - 1;
		Data.CurrentScenesId = 6;
		Data.IsEndEvent = true;
		Data.IsRandomEvent = true;
		Data.Save();

		Play.Boot(dir);
		int point = Data.Point;
		Play.Do("tap OnClick_ContinueButton");
		Assert.Equal("S6_Event", UnityPlayer.CurrentScene);
		// Continue clears IsRandomEvent, so the pages shown are the scheduled event's own
		// messages.
		Assert.Equal(0, PlayerPrefs.GetInt("IsRandomEvent"));
		List<string> pages = ClickToMain();
		// The pages must be exactly the graduation messages, and no random points are added.
		Assert.Equal(DbData.Instance.EventList.Where(e => e.HappenTurn == ConstValue.Leave3GradeMembersTurn1 && e.Condition == 4).Select(e => e.Message), pages);
		Assert.Equal(point, Data.Point);
	}

	[Fact]
	public void NewYearEventPromotesEveryoneAndAddsThreeFirstYears()
	{
		string dir = BootToMain();
		// 春の決勝のあとのイベント中にアプリを閉じたところから再開する
		Data.Turn = ConstValue.AddAprilMembersTurn1 - 1;
		Data.CurrentScenesId = 6;
		Data.IsEndEvent = true;
		Data.Save();
		// Snapshot of grades by serial id, to check promotion afterwards.
		var grades = Team(true).Concat(Team(false)).ToDictionary(m => m.SerialId, m => m.Grade);

		Play.Boot(dir);
		Play.Do("tap OnClick_ContinueButton");
		Assert.Equal("S6_Event", UnityPlayer.CurrentScene);
		Assert.Equal(ConstValue.AddAprilMembersTurn1, Data.Turn);
		List<string> pages = new List<string>();
		// Up to 10 pages; the run may end on the release screen instead of the main screen.
		for (int i = 0; i < 10 && UnityPlayer.CurrentScene == "S6_Event"; i++)
		{
			pages.Add(Text("Canvas/mainContentsText"));
			Play.Do("click");
		}
		Assert.Contains(DbData.Instance.EventList.First(e => e.HappenTurn == ConstValue.AddAprilMembersTurn1 && e.Condition == 4).Message, pages);
		Assert.Contains(UnityPlayer.CurrentScene, new[] { "S4_Main", "S15_DeleteMember" });

		var all = Team(true).Concat(Team(false)).Concat(Data.DeleteMemberList).ToList();
		// Existing members go up one grade, capped at 3.
		Assert.All(all.Where(m => grades.ContainsKey(m.SerialId)), m => Assert.Equal(Math.Min(grades[m.SerialId] + 1, 3), m.Grade));
		// Exactly three new first-years, identified by serial ids missing from the snapshot, are
		// added.
		Assert.Equal(3, all.Count(m => !grades.ContainsKey(m.SerialId) && m.Grade == 1));
		// The promotion event also sets the scout event flag without advancing the turn again.
		Assert.True(Data.IsScoutEvent);
		Assert.Equal(ConstValue.AddAprilMembersTurn1, Data.Turn);
	}
}
