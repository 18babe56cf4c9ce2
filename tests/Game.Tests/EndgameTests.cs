/*
 * Drives the late game through a headless player and checks the draft, the ending, the my-team
 * screens and CPU battles against both GameData and the saved PlayerPrefs. Most tests work the
 * same way: they reach the title or main screen, edit Data directly, call Data.Save and reboot
 * from the same data folder so that the game reloads the edited save. Continue bundles that save,
 * reboot and continue step. Every test gets a fresh data folder from Play.NewDataDir, while
 * GameData and DbData are shared singletons that are read through static properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// ドラフトとエンディング (S14, S21)、マイチーム (S20, S22, S27, S15)、CPU チームとの対戦 (S24, S25, S26)
/// </summary>
public class EndgameTests
{
	/// <summary>
	/// This is looked up on every access and never cached, so it always returns the singleton that
	/// is current after a reboot.
	/// </summary>
	static GameData Data { get { return Play.Data; } }
	static DbData Db { get { return SingletonMonoBehaviour<DbData>.Instance; } }

	/// <summary>
	/// GameData.Find returns null for a missing path, so a wrong path or an object without a Text
	/// component makes this throw, and the test fails.
	/// </summary>
	static string TextAt(string path) { return GameObject.Find(path).GetComponent<Text>().text; }

	/// <summary>
	/// Team power is recomputed from the live squad (fielders, pitchers and the first bench) as
	/// MyTeam, so the value follows any change made to the stats.
	/// </summary>
	static double Power() { return GameDataCalculate.CalculateTeamPower(Data.FielderList, Data.PitcherList, Data.SubMember1List, GameDataCalculate.TeamType.MyTeam, true); }

	// 起動して規約に同意し、タイトル画面まで
	static string BootToTitle()
	{
		// The folder is returned so that callers can later reboot into the same save.
		string dir = Play.NewDataDir();
		Play.Boot(dir);
		// These two taps dismiss the first-boot dialogs so that the title buttons can be reached.
		Play.Do("tap OnClick_AgreeButton", "tap OnClick_LoginBonusConfirmButton");
		return dir;
	}

	// 新しくはじめて初期メンバーを決めたところ (メイン画面) まで
	static string NewGame()
	{
		string dir = BootToTitle();
		// Pressing row 0 on the default-member screen picks that member, and Yes confirms the
		// squad.
		Play.Do("tap OnClick_NewGameButton", "tap OnClick_SkipButton", "tap OnClick_StartWithThisMemberButton",
			"press Canvas/MemberField/MemberGameObjectList0", "tap OnClick_YesButton");
		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);
		return dir;
	}

	// 保存して起動し直し、タイトルの「続きから」
	static void Continue(string dir)
	{
		// Saving first carries edits made to Data into the rebooted game. Without it, Continue
		// would load the older save and resume at the scene stored there.
		Data.Save();
		Play.Boot(dir);
		Play.Do("tap OnClick_ContinueButton");
	}

	// 画面が変わるまでタップで話を進め、出た文を返す
	static string ClickThrough(string scene)
	{
		string shown = "";
		// Up to 15 taps are made, and the loop stops once the scene changes. Every output is
		// concatenated so callers can search the whole story. The cap stops a stuck scene from
		// looping forever, and the next assert then fails.
		for (int i = 0; i < 15 && UnityPlayer.CurrentScene == scene; i++) shown += Play.Do("click");
		Assert.NotEqual(scene, UnityPlayer.CurrentScene);
		return shown;
	}

	// 自分の得点が相手より少なければ負け (同点は勝ち扱い)
	static bool PlayCpuMatch()
	{
		// Start, confirm and skip go straight to the final score, so the score texts hold the
		// finished result.
		Play.Do("tap OnClick_MatchStartButton", "tap OnClick_MatchStartConfirmYesButton", "tap OnCilck_SkipButton");
		Match match = UnityEngine.Object.FindObjectOfType<Match>();
		// Both scores are parsed from UI text. For example, enemy 2 and mine 5 gives true, while
		// enemy 6 and mine 5 gives false.
		return int.Parse(match.EnemyTeamScoreText.text) <= int.Parse(match.MyTeamScoreText.text);
	}

	[Fact]
	public void DraftPutsTheChosenThirdYearIntoMyTeamThenTheEnding()
	{
		string dir = NewGame();
		// Turn 276 makes Continue open the draft, as the assert checks. Making fielder 1 a
		// third-year guarantees that at least that row can be chosen.
		Data.Turn = 276;
		Data.FielderList[1].Grade = 3;
		Continue(dir);
		Assert.Equal("S14_Draft", UnityPlayer.CurrentScene);
		// 3年生の行だけが選べる
		for (int i = 0; i < 9; i++)
		{
			// Row i shows FielderList[i]. A row is interactable exactly when that fielder is in
			// grade 3.
			Button row = GameObject.Find("Canvas/MainField/MemberField/MemberGameObjectList" + i).GetComponent<Button>();
			Assert.Equal(Data.FielderList[i].Grade == 3, row.interactable);
		}
		DraftController draft = UnityEngine.Object.FindObjectOfType<DraftController>();
		MemberData pick = Data.FielderList[1];
		// No closes the confirm panel and leaves IsSelectDraftMember false, so the same pick can
		// still be made afterwards.
		Play.Do("press Canvas/MainField/MemberField/MemberGameObjectList1", "tap OnClick_NoButton");
		Assert.False(draft.Confirm.activeSelf);
		Assert.False(Data.IsSelectDraftMember);

		Play.Do("press Canvas/MainField/MemberField/MemberGameObjectList1", "tap OnClick_YesButton");
		// "show" captures the text already on screen before the click-through. A remaining "{"
		// would mean a placeholder was left unfilled.
		string story = Play.Do("show") + ClickThrough("S14_Draft");
		Assert.Contains(Db.getMember(pick.SerialId).Name + "が", story);
		Assert.DoesNotContain("{", story);
		Assert.Equal("S21_Ending", UnityPlayer.CurrentScene);
		// Assert.Same requires the very MemberData object to be moved to the end of the second
		// bench, not a copy. The move also sets Position to 11.
		Assert.Same(pick, Data.MyTeamSubMember2List.Last());
		Assert.Equal(11, pick.Position);
		// Saved keys take the form list name + index + "_1". The saved turn advances from 276 to
		// 277.
		Assert.Equal(pick.SerialId, PlayerPrefs.GetInt("MyTeamSubMember2List0_1"));
		Assert.Equal(277, PlayerPrefs.GetInt("Turn"));
	}

	[Fact]
	public void DraftOfAPlayerAlreadyInMyTeamAsksWhichOneToKeep()
	{
		string dir = NewGame();
		Data.Turn = 276;
		// 選手 340 の最後の行 (UR) を指名し、マイチームには同じ選手の別の行がいる
		MemberData pick = Data.FielderList[0];
		pick.SerialId = 1700;
		pick.Grade = 3;
		// The existing entry uses grade 0 and Position 11, the same position the draft gives
		// second-bench members.
		Data.MyTeamSubMember2List.Add(new MemberData(Db.getMember(1696), 0) { Position = 11 });
		Continue(dir);
		Play.Do("press Canvas/MainField/MemberField/MemberGameObjectList0", "tap OnClick_YesButton");
		ClickThrough("S14_Draft");
		// The same player is already in my team, so the draft leads to the duplicate screen
		// instead of the ending.
		Assert.Equal("S27_DeleteDuplicateMember", UnityPlayer.CurrentScene);

		// 2行目 (指名した選手) を残す
		Play.Do("press Canvas/MemberGameObjectList1", "tap OnClick_ConfirmPanelYes", "tap OnClick_ResultPanelOk");
		// Keeping row 1 leaves one entry with serial 1700, both in memory and in the saved key.
		Assert.Equal("S21_Ending", UnityPlayer.CurrentScene);
		Assert.Single(Data.MyTeamSubMember2List);
		Assert.Equal(1700, Data.MyTeamSubMember2List[0].SerialId);
		Assert.Equal(1700, PlayerPrefs.GetInt("MyTeamSubMember2List0_1"));
	}

	[Fact]
	public void EndingGrantsTheRankBonusAndStartsTheNextRound()
	{
		string dir = NewGame();
		// Turn 277 and scene 21 put the save at the ending. A base of 10000 makes the 2% bonus
		// visible as 10200.
		Data.Turn = 277;
		Data.CurrentScenesId = 21;
		Data.LastScoreBaseValue = 10000;
		// 総合力を A (650 から 699) に: 最終スコアが 2% 上がる
		List<MemberData> team = Data.FielderList.Concat(Data.PitcherList).Concat(Data.SubMember1List).ToList();
		// Each pass multiplies all 13 stats of every squad member by 1.01 until power reaches 650.
		// The assert fails if 300 passes never reach 650, or if one step jumps past 699.
		for (int i = 0; i < 300 && Power() < 650; i++)
		{
			foreach (MemberData m in team) for (int s = 0; s < 13; s++) m.StatusList[s] *= 1.01;
		}
		Assert.InRange(Power(), 650, 699);
		int ticket = Data.Ticket;
		Data.Save();
		Play.Boot(dir);
		// 今日のログインボーナスはエンディングのポイントだけを2倍にする
		Db.LoginBonusList[Data.ElapsedDay].BonusRateEnding = 2;
		Play.Do("tap OnClick_ContinueButton");
		Assert.Equal("S21_Ending", UnityPlayer.CurrentScene);
		EndingController ending = UnityEngine.Object.FindObjectOfType<EndingController>();
		string story = Play.Do("show");
		// Clicking stops once the SNS panel shows, with at most 15 clicks.
		for (int i = 0; i < 15 && !ending.Sns.activeSelf; i++) story += Play.Do("click");
		// 10000 × 1.02 = 10200.
		Assert.Contains("10200点", story);
		Assert.Equal(1, Data.LastScoreAchievementList[(int)EndingController.LastScoreAchievementType.LastTeamPowerSorA]);
		Assert.Contains("評価はB", story);
		Assert.Contains("4000ポイント", story);

		// シェアは1回だけ: ボタンが押せなくなる
		Play.Do("tap OnClick_FacebookButton");
		// One share disables its button, so a second share cannot pay again.
		Assert.False(ending.FacebookButton.interactable);
		Play.Do("tap OnClick_CloseSNSButton", "tap OnClick_CloseOfferButton", "click");
		Assert.Equal("S1_Title", UnityPlayer.CurrentScene);
		Assert.Equal(4000 + GameReward.GetSnsSharePoint(), Data.Point);
		// Tickets gain the share ticket plus 10 more granted during the ending.
		Assert.Equal(ticket + GameReward.GetSnsShareTicket() + 10, Data.Ticket);
		// The next round is set up: RoundCount becomes 1, max stamina comes from entry 1 of the
		// freshness table, Turn returns to 0 and IsContinue is cleared. New game therefore leads
		// to the opening.
		Assert.Equal(1, Data.RoundCount);
		Assert.Equal(Db.MaxFreshnessList[1].MaxFreshness, Data.MaxStamina);
		Assert.Equal(0, Data.Turn);
		Assert.False(Data.IsContinue);
		Assert.Equal(Data.Point, PlayerPrefs.GetInt("Point"));
		Play.Do("tap OnClick_NewGameButton");
		Assert.Equal("S2_Opening", UnityPlayer.CurrentScene);
	}

	[Fact]
	public void MyTeamOrderIsEditedAutoSortedAndSavedAndARowShowsDetails()
	{
		BootToTitle();
		Play.Do("tap OnClick_MyTeamButton");
		Assert.Equal("S20_MyTeam", UnityPlayer.CurrentScene);
		// The starting order is recorded because auto-sort is expected to restore exactly this
		// order.
		int[] sorted = Data.MyTeamFielderList.Select(m => m.SerialId).ToArray();
		int sub = Data.MyTeamSubMember1List[0].SerialId;

		// 1番打者と控えの1人目を入れ替えて確定
		Play.Do("press Canvas/OrderChangeButton", "press Canvas/MemberField/MemberGameObjectList0", "tap OnClick_ChangeMemberButton 2",
			"press Canvas/MemberField/MemberGameObjectList0", "press Canvas/TacticsPanel/MemberChangeAcceptButton");
		// After the swap, the old sub is saved as the first batter and the old first batter is
		// saved as the first sub.
		Assert.Equal(sub, PlayerPrefs.GetInt("MyTeamFielderList0_1"));
		Assert.Equal(sorted[0], PlayerPrefs.GetInt("MyTeamSubMember1List0_1"));

		// 自動並べ替えで元の並びに戻り、確定で保存される
		Play.Do("press Canvas/OrderChangeButton", "press Canvas/TacticsPanel/AutoSortButton", "press Canvas/AutoSortInfomationPanel/YesButton",
			"press Canvas/TacticsPanel/MemberChangeAcceptButton");
		// All nine saved fielder ids must match the recorded order, position by position.
		Assert.Equal(sorted, Enumerable.Range(0, 9).Select(i => PlayerPrefs.GetInt("MyTeamFielderList" + i + "_1")));

		// Pressing row 2 opens its details, and Next moves to the member at index 3.
		Play.Do("press Canvas/MemberField/MemberGameObjectList2");
		Assert.Equal("S22_MyTeamDetails", UnityPlayer.CurrentScene);
		Assert.Equal(Db.getMember(sorted[2]).Name, TextAt("Canvas/MemberName"));
		Play.Do("tap OnClick_NextMemberButton");
		Assert.Equal(Db.getMember(sorted[3]).Name, TextAt("Canvas/MemberName"));
		Play.Do("tap OnClick_BackButton");
		Assert.Equal("S20_MyTeam", UnityPlayer.CurrentScene);
	}

	[Fact]
	public void MyTeamRewardDuplicatesAndSurplusGoThroughTheirScreens()
	{
		BootToTitle();
		// 1番打者の強い複製と、埋まった控え2の後ろにもう1人
		MemberData batter = Data.MyTeamFielderList[0];
		// A grade-3 copy of the first batter triggers the duplicate flow.
		Data.DuplicateMemberList.Add(new MemberData(Db.getMember(batter.SerialId), 3));
		// Nine members with serials 5, 25, ... 165 fill the second bench, so the reward member
		// below overflows it.
		for (int i = 0; i < 9; i++) Data.MyTeamSubMember2List.Add(new MemberData(Db.getMember(5 + 20 * i), 0) { Position = 11 });
		Data.RewardMyTeamMemberList.Add(new MemberData(Db.getMember(185), 0) { Position = 11 });
		Data.Save();

		Play.Do("tap OnClick_MyTeamButton");
		// The duplicate is handled first, and the overflow is handled after it on the same panel.
		Assert.Equal("選手が重複して登録されています。", TextAt("Canvas/DuplicateMemberPanel/DuplicateMemberTitleText"));
		Play.Do("tap OnClick_DuplicateMemberOkButton");
		Assert.Equal("S27_DeleteDuplicateMember", UnityPlayer.CurrentScene);
		// Keeping row 1, the copy, keeps the serial and position but raises the stats.
		Play.Do("press Canvas/MemberGameObjectList1", "tap OnClick_ConfirmPanelYes", "tap OnClick_ResultPanelOk");
		Assert.Equal("S20_MyTeam", UnityPlayer.CurrentScene);
		Assert.Empty(Data.DuplicateMemberList);
		Assert.Equal(batter.SerialId, Data.MyTeamFielderList[0].SerialId);
		Assert.True(Data.MyTeamFielderList[0].StatusList[0] > batter.StatusList[0]);
		Assert.Equal(batter.Position, Data.MyTeamFielderList[0].Position);

		Assert.Equal("選手がいっぱいです。", TextAt("Canvas/DuplicateMemberPanel/DuplicateMemberTitleText"));
		Play.Do("tap OnClick_DuplicateMemberOkButton");
		Assert.Equal("S15_DeleteMember", UnityPlayer.CurrentScene);
		// あふれた1人を控え2の1人目と入れ替え、残りを手放す
		Play.Do("tap OnClick_ChangeMemberButton 4", "press Canvas/MemberGameObjectList0", "tap OnClick_ChangeMemberButton 3",
			"press Canvas/MemberGameObjectList0", "tap OnClick_MemberChangeAcceptButton");
		Assert.Equal("S20_MyTeam", UnityPlayer.CurrentScene);
		Assert.Empty(Data.RewardMyTeamMemberList);
		Assert.Equal(185, Data.MyTeamSubMember2List[0].SerialId);
		// The saved count stays at 9, so the displaced member leaves the team.
		Assert.Equal(9, PlayerPrefs.GetInt("MyTeamSubMember2Count"));
		Assert.False(UnityEngine.Object.FindObjectOfType<MyTeamController>().DuplicateMemberPanel.activeSelf);
	}

	[Fact]
	public void CpuBattleSpendsFreshnessUnlocksOnAWinAndThenWaits()
	{
		BootToTitle();
		Play.Do("tap OnClick_MatchButton");
		Assert.Equal("S24_CpuTeamSelect", UnityPlayer.CurrentScene);
		// Level 1 shows its name, while level 2 stays hidden and locked.
		Assert.Equal("レベル 1 ：" + Db.CpuTeamDetailList[0].Name, TextAt("Canvas/CpuParent/Cpu1/Frame/Title"));
		Assert.Equal("レベル 2 ：？？？？？？", TextAt("Canvas/CpuParent/Cpu2/Frame/Title"));
		// UnityPlayer.Run is called directly because Play.Do would fail on this refusal output.
		Assert.Contains("not interactable", UnityPlayer.Run("press Canvas/CpuParent/Cpu2/Frame"));
		Assert.Equal("S24_CpuTeamSelect", UnityPlayer.CurrentScene);

		int stamina = Data.CurrentStamina;
		Play.Do("press Canvas/CpuParent/Cpu1/Frame", "tap OnClick_MatchStartButton", "tap OnClick_MatchConfirmButtonYes");
		Assert.Equal("S26_CpuMatch", UnityPlayer.CurrentScene);
		// One match costs 10 stamina, and the new value is saved at once.
		Assert.Equal(stamina - 10, PlayerPrefs.GetInt("CurrentStamina"));
		// FirstMatchTime is set to the moment the match starts, within one minute.
		Assert.InRange((DateTime.Now - Data.FirstMatchTime.Value).TotalSeconds, 0, 60);
		bool won = PlayCpuMatch();
		// Only a win unlocks level 2, and the title then shows its name.
		Assert.Equal(won, Data.CpuMatchUnlockList[1]);
		Play.Do("tap OnClick_CloseSNSButton", "tap OnClick_NextSceneButton", "tap OnClick_NewspaperButton");
		Assert.Equal("S24_CpuTeamSelect", UnityPlayer.CurrentScene);
		Assert.Equal(won, TextAt("Canvas/CpuParent/Cpu2/Frame/Title") == "レベル 2 ：" + Db.CpuTeamDetailList[1].Name);

		// 次の対戦は600秒待つ
		Play.Do("press Canvas/CpuParent/Cpu1/Frame", "tap OnClick_MatchStartButton");
		CpuTeamController team = UnityEngine.Object.FindObjectOfType<CpuTeamController>();
		// A second match straight away shows the wait panel instead of the confirm panel.
		Assert.True(team.CantMatchPanel.activeSelf);
		Assert.False(team.MatchConfirmPanel.activeSelf);
		Assert.StartsWith("あと 09 : ", TextAt("Canvas/MatchTimer/TimerText"));
		// 鮮度の回復はストアが未払いで返す
		Play.Do("tap OnClick_CantMatchPanelButton", "tap OnClick_StaminaMaxButton 4");
		// The refill is not paid for, so stamina stays at its value after the match and no result
		// panel opens.
		Assert.Equal(stamina - 10, Data.CurrentStamina);
		Assert.False(team.ResultPanel.activeSelf);
	}

	[Fact]
	public void CpuBattleResultLinesFollowItsOwnScore()
	{
		// 新しいセーブ (物語の試合は勝っていない) から、強いマイチームでレベル1と戦う: 勝てば勝ちの結果の行
		BootToTitle();
		// With every stat at 100, the team is likely to win at level 1.
		foreach (MemberData m in Data.MyTeamFielderList.Concat(Data.MyTeamPitcherList).Concat(Data.MyTeamSubMember1List))
		{
			for (int s = 0; s < 13; s++) m.StatusList[s] = 100;
		}
		Data.Save();
		Play.Do("tap OnClick_MatchButton");
		for (int round = 0; round < 3; round++)
		{
			// Moving FirstMatchTime 600 seconds back skips the wait, and 10 stamina pays for
			// exactly one match.
			Data.FirstMatchTime = DateTime.Now.AddSeconds(-600);
			Data.CurrentStamina = 10;
			Play.Do("press Canvas/CpuParent/Cpu1/Frame", "tap OnClick_MatchStartButton", "tap OnClick_MatchConfirmButtonYes");
			bool won = PlayCpuMatch();
			string result = UnityEngine.Object.FindObjectOfType<Match>().ResultText.text;
			Assert.StartsWith(won ? "試合に勝利！" : "試合に敗北", result);
			if (won) Assert.Contains("がまあまあの活躍！", result);
			// CPU battles leave IsMatchWin, the scheduled-match flag, untouched.
			Assert.False(Data.IsMatchWin);
			Play.Do("tap OnClick_CloseSNSButton", "tap OnClick_NextSceneButton", "tap OnClick_NewspaperButton");
		}
	}

	[Fact]
	public void WinningAtLevelFiveUnlocksLevelSixAndGivesItsRewardMember()
	{
		BootToTitle();
		// レベル5まで開いた、能力がすべて100のマイチーム
		for (int i = 0; i < 5; i++) Data.CpuMatchUnlockList[i] = true;
		foreach (MemberData m in Data.MyTeamFielderList.Concat(Data.MyTeamPitcherList).Concat(Data.MyTeamSubMember1List))
		{
			for (int s = 0; s < 13; s++) m.StatusList[s] = 100;
		}
		Data.Save();
		Play.Do("tap OnClick_MatchButton");
		// Up to six tries are made, stopping after the first win.
		for (int round = 0; round < 6 && !Data.IsGetCpuMatchWinReward5; round++)
		{
			Data.FirstMatchTime = DateTime.Now.AddSeconds(-600);
			Data.CurrentStamina = 10;
			Play.Do("press Canvas/CpuParent/Cpu5/Frame", "tap OnClick_MatchStartButton", "tap OnClick_MatchConfirmButtonYes");
			bool won = PlayCpuMatch();
			Assert.Equal(won, Data.CpuMatchUnlockList[5]);
			Assert.Equal(won, Data.IsGetCpuMatchWinReward5);
			// A win adds exactly one member with serial 1177 to the second bench. A loss adds
			// none.
			Assert.Equal(won ? 1 : 0, Data.MyTeamSubMember2List.Count(m => m.SerialId == 1177));
			Play.Do("tap OnClick_CloseSNSButton", "tap OnClick_NextSceneButton", "tap OnClick_NewspaperButton");
			Assert.Equal("S24_CpuTeamSelect", UnityPlayer.CurrentScene);
		}
	}
}
