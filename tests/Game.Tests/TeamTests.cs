/*
 * Covers team management: batting order and substitutions, the player development screen, scouting
 * players and staff, and releasing a player when the second bench is full. Tests set up a
 * situation by changing Play.Data and the DbData singleton directly, call Save, then drive screens
 * with Play.Do. They check both the in-memory lists and the saved PlayerPrefs keys. Helpers
 * provide shorthand for the data and database, for producing scout candidates by advancing turns,
 * and for a player's scout price.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// チーム運営: オーダーと戦術、選手育成、監督・マネージャー、スカウト、選手の放出
/// </summary>
public class TeamTests
{
	static GameData Data { get { return Play.Data; } }
	static DbData Db { get { return SingletonMonoBehaviour<DbData>.Instance; } }

	// ターンを進めてスカウト候補を出す
	static void PassTurnsUntilScouts(int count)
	{
		// Advances at most 60 turns through the turn logic and stops once enough candidates exist;
		// the assert fails the test if 60 turns were not enough.
		for (int i = 0; i < 60 && Data.ScoutList.Count < count; i++) GameDataUpdate.NextTurnWithLogic();
		Assert.True(Data.ScoutList.Count >= count);
	}

	/// <summary>
	/// Price ranks are 1-based, so a member with price rank 1 costs PriceList[0].Price.
	/// </summary>
	static int Price(MemberData m) { return Db.PriceList[Db.getMember(m.SerialId).Price - 1].Price; }

	static T Find<T>() where T : Object { return Object.FindObjectOfType<T>(); }

	[Fact]
	public void LineupSwapsSavesUndoesAndAutoSorts()
	{
		Play.NewGame();
		int first = Data.FielderList[0].SerialId, third = Data.FielderList[2].SerialId;
		int thirdPosition = Data.FielderList[2].Position;
		// Opens the batting-order editor; tapping member 1 and then member 3 swaps those batting
		// slots.
		Play.Do("tap OnClick_TacticsButton", "press Canvas/TacticsPanel/OrderChangeButton",
			"press Canvas/TacticsPanel2/BattingOrderChangeButton", "tap OnClick_Member 1");
		string swapped = Play.Do("tap OnClick_Member 3");
		// The swap preview includes the team power change text.
		Assert.Contains("TeamPowerUpText", swapped);
		Play.Do("press Canvas/TacticsPanel2/MemberChangeAcceptButton");
		// 打順だけが入れ替わり、選手は自分の守備位置のまま。決定で保存される
		Assert.Equal(new[] { third, first }, new[] { Data.FielderList[0].SerialId, Data.FielderList[2].SerialId });
		Assert.Equal(thirdPosition, Data.FielderList[0].Position);
		// The swap is saved: the first fielder slot's key now holds the serial id that came from
		// slot 3.
		Assert.Equal(third, PlayerPrefs.GetInt("FielderList0_1"));

		// エースを控えと入れ替え、リセットで元に戻す
		int aceRow = Data.FielderList.FindIndex(m => m.Position == 0) + 1;
		int ace = Data.FielderList[aceRow - 1].SerialId;
		// Selects the first member of one list and the ace's row of another, which moves the ace
		// to the first slot of bench 1 (asserted below).
		string[] aceForSub = { "tap OnClick_ChangeMemberButton 2", "tap OnClick_Member 1", "tap OnClick_ChangeMemberButton 0", "tap OnClick_Member " + aceRow };
		Play.Do("press Canvas/TacticsPanel/OrderChangeButton");
		Play.Do(aceForSub);
		Assert.Equal(ace, Data.SubMember1List[0].SerialId);
		// Reset undoes the unaccepted change and puts the ace back in its fielder row.
		Play.Do("press Canvas/TacticsPanel2/ResetMemberChangeButton");
		Assert.Equal(ace, Data.FielderList[aceRow - 1].SerialId);

		// 自動編成: いいえは並びを保ち、はいは投手力の最も高い選手をエースにする
		Play.Do("press Canvas/TacticsPanel2/MemberChangeButton");
		Play.Do(aceForSub);
		// Answering No to auto sort keeps the ace on the bench.
		Play.Do("press Canvas/TacticsPanel2/AutoSortButton", "press Canvas/AutoSortInfomationPanel/NoButton");
		Assert.Equal(ace, Data.SubMember1List[0].SerialId);
		Play.Do("press Canvas/TacticsPanel2/AutoSortButton", "press Canvas/AutoSortInfomationPanel/YesButton",
			"press Canvas/TacticsPanel2/MemberChangeAcceptButton");
		// All 17 players across fielders, pitchers and both benches are gathered.
		var all = Data.FielderList.Concat(Data.PitcherList).Concat(Data.SubMember1List).Concat(Data.SubMember2List).ToList();
		MemberData newAce = Data.FielderList.Single(m => m.Position == 0);
		Assert.Equal(17, all.Count);
		// After auto sort no player has a higher total pitcher power than the new ace.
		Assert.All(all, m => Assert.True(GameDataCalculate.getPitcherTotalPower(m) <= GameDataCalculate.getPitcherTotalPower(newAce)));
		// The accepted order is saved: each of the 9 fielder slot keys matches the in-memory
		// order.
		Assert.Equal(Data.FielderList.Select(m => m.SerialId), Enumerable.Range(0, 9).Select(i => PlayerPrefs.GetInt("FielderList" + i + "_1")));
	}

	[Fact]
	public void DevelopBreaksLimitRaisesDefenceCuresRotAndBuysNothingUnpaid()
	{
		Play.NewGame();
		MemberData member = Data.FielderList[0];
		MemberEntity entity = Db.getMember(member.SerialId);
		// ミートとパワーが限界に届いた、くさりかけの選手。ポイントは 1 段目の限界突破 1 回分と少し
		member.StatusList[(int)MemberEntity.StatusType.Meet] = entity.NextLimit(MemberEntity.StatusType.Meet, 0);
		member.StatusList[(int)MemberEntity.StatusType.Power] = entity.NextLimit(MemberEntity.StatusType.Power, 0);
		member.Rot = 1;
		// 球速 120 (評価 50) と投手能力がすべて 50 なら、投手の総合力も 50
		member.StatusList[5] = 120;
		for (int i = 6; i <= 12; i++) member.StatusList[i] = 50;
		// Points equal the first-stage limit-break cost plus 50, so exactly 50 remain after one
		// break.
		Data.Point = Db.LimitBreakPointList[0].First + 50;
		Data.Save();

		string screen = Play.Do("tap OnClick_Member 1");
		Assert.Equal("S7_ExpExchange", UnityPlayer.CurrentScene);
		Assert.Contains("MemberName: " + entity.Name, screen);
		// The pitcher power value is shown as the colour-formatted display string for 50.
		Assert.Equal(GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.TotalPower, 50), Find<ExpExchangeController>().PitcherPowerAbilityValueText.text);
		// Button 1 performs the limit break, which sets the first limiter flag and saves the
		// remaining 50 points.
		Play.Do("tap OnClick_ExpExchangeButton 1");
		Assert.True(member.LimitterStatusList[0]);
		Assert.Equal(50, Data.Point);
		Assert.Equal(50, PlayerPrefs.GetInt("Point"));

		// ポイント不足: 「ポイントがたりません」だけが出て何も変わらない
		var exp = Find<ExpExchangeController>();
		// Without enough points only the no-points panel appears; no limiter flag changes and the
		// points stay at 50.
		Play.Do("tap OnClick_ExpExchangeButton 2");
		Assert.True(exp.NoPointInfomationPanel.activeSelf);
		Assert.False(member.LimitterStatusList[4]);
		Assert.Equal(50, Data.Point);
		Play.Do("tap OnClick_NoPointInfomationPanelOk");

		// 試合の報酬が入ったとして: 守備力 +1、保存料でくさりかけから回復
		Data.Point = 1000;
		double catcher = member.StatusList[14];
		// Two display toggles switch to the view where button 2 raises the value at status index
		// 14 by 1.
		Play.Do("tap OnClick_DisplayStatusChangeButton", "tap OnClick_DisplayStatusChangeButton", "tap OnClick_ExpExchangeButton 2");
		Assert.Equal(catcher + 1, member.StatusList[14]);
		int afterDefence = Data.Point;
		Assert.True(afterDefence < 1000);
		// The preservative cures rot at a point cost, so points fall again below the post-defence
		// amount.
		Assert.Contains("くさりかけから回復しました", Play.Do("tap OnClick_UsePreservativeButton", "tap OnClick_PreservativeYesButton"));
		Assert.Equal(0, member.Rot);
		Assert.True(Data.Point < afterDefence);

		// 次・前の選手
		Assert.Contains("MemberName: " + Db.getMember(Data.FielderList[1].SerialId).Name, Play.Do("tap OnClick_NextMemberButton"));
		Assert.Contains("MemberName: " + entity.Name, Play.Do("tap OnClick_PreviousMemberButton"));

		// 調味料はストアが未払いで答えるので何も与えられない
		var flags = member.LimitterStatusList.ToList();
		// Flags and points are captured before the seasoning purchase; the store answers not paid,
		// so both must be unchanged.
		int point = Data.Point;
		Play.Do("tap OnClick_UseSeasoningButton");
		Assert.Contains("not paid", Play.Do("tap OnClick_BuyItem 3"));
		Assert.Equal(flags, member.LimitterStatusList);
		Assert.Equal(point, Data.Point);
	}

	[Fact]
	public void ScoutHiresForPointsAndDrawsAStarWithATicket()
	{
		Play.NewGame();
		PassTurnsUntilScouts(2);
		MemberData candidate = Data.ScoutList[0];
		int scouts = Data.ScoutList.Count;
		// Points are set to exactly the candidate's price, so a successful hire leaves 0.
		Data.Point = Price(candidate);
		Data.Save();

		// List rows are 1-based, so List/1 is ScoutList[0].
		Play.Do("tap OnClick_ScoutButton", "press Canvas/Tabs/MemberField/List/1");
		string result = Play.Do("tap OnClick_ScoutConfirmPanelYes");
		Assert.Contains(Db.getMember(candidate.SerialId).Name + " ( ", result);
		Assert.Contains("の勧誘に成功しました。", result);
		Assert.Equal(0, Data.Point);
		Assert.Equal(scouts - 1, Data.ScoutList.Count);
		// The hire goes to the second bench as the same object, with Position 11, and a saved
		// count of 1.
		Assert.Same(candidate, Data.SubMember2List.Single());
		Assert.Equal(11, candidate.Position);
		Assert.Equal(1, PlayerPrefs.GetInt("SubMember2Count"));

		// ポイント不足の候補は押せない
		Play.Do("tap OnClick_BackButton");
		// With 0 points the next candidate's row is not interactable, so the confirm panel stays
		// hidden and the list keeps its size.
		Assert.Contains("not interactable", UnityPlayer.Run("press Canvas/Tabs/MemberField/List/1"));
		Assert.False(Find<ScoutController>().ConfirmPanel.activeSelf);
		Assert.Equal(scouts - 1, Data.ScoutList.Count);

		// スター選手: ちゅうせん券 1 枚で 1 人。課金くじはストアが未払いで答える
		int roster = Data.FielderList.Count + Data.PitcherList.Count + Data.SubMember1List.Count + Data.SubMember2List.Count;
		int tickets = Data.Ticket;
		// Waits before checking that the lottery confirm button is shown.
		Play.Do("tap OnClick_StarMemberDisplayChangeButton", "tap OnClick_LotteryTicketButton", "wait 4");
		Assert.True(Find<ScoutController>().LotteryConfirmButton.activeSelf);
		Assert.Contains("の勧誘に成功しました。", Play.Do("tap OnClick_LotteryPanelConfirmButton"));
		// One ticket is spent per star draw, and the roster grows by exactly one.
		Assert.Equal(tickets - 1, Data.Ticket);
		Assert.Equal(1, Data.StarMemberScoutCount);
		Assert.Equal(roster + 1, Data.FielderList.Count + Data.PitcherList.Count + Data.SubMember1List.Count + Data.SubMember2List.Count);
		Assert.Equal(tickets - 1, PlayerPrefs.GetInt("Ticket"));

		Play.Do("tap OnClick_BackButton");
		// The paid lottery is answered not paid, so the star count and tickets are unchanged.
		Assert.Contains("not paid", Play.Do("tap OnClick_LotteryPaymentButton"));
		Assert.Equal(1, Data.StarMemberScoutCount);
		Assert.Equal(tickets - 1, Data.Ticket);
	}

	[Fact]
	public void CoachAndManagerAreHiredThenAppointedShowingTheirOwnSkill()
	{
		Play.NewGame();
		// 2 人目のコーチと 3 人目のマネージャーが勧誘できるターン。スキルは枠番号と別の番号
		Data.CoachScoutList[1] = true;
		Data.ManagerScoutList[2] = true;
		Data.Point = 5000;
		Data.Save();
		Db.CoachList[1].SkillId = 30;
		Db.ManagerList[2].SkillId = 31;

		// Staff taps are 1-based: Coach 2 is CoachList[1].
		Play.Do("tap OnClick_ScoutButton", "tap OnClick_CoachDisplayChangeButton", "tap OnClick_Coach 2", "tap OnClick_ScoutStaffButton");
		Assert.Contains(Db.CoachList[1].Name + "の勧誘に成功しました。", Play.Do("tap OnClick_ScoutConfirmPanelYes"));
		Assert.True(Data.CycleCoachList[1]);
		// The coach's price is looked up by 1-based price rank and deducted from 5000.
		Assert.Equal(5000 - Db.PriceList[Db.CoachList[1].Price - 1].Price, Data.Point);

		Play.Do("tap OnClick_ResultCoachSelectButton");
		Assert.Equal("S8_CoachSelect", UnityPlayer.CurrentScene);
		Play.Do("press Canvas/List/2", "tap OnClick_CoachSelectButton", "tap OnClick_ConfirmPanelYes");
		// Appointment stores the 1-based slot number, 2.
		Assert.Equal(2, Data.Coach);
		Assert.Equal(Db.CoachSkillList[29].Comment, Find<CoachSelectController>().AbilityText.text);
		// The handler name OnClick_BackButon is used as it stands; it returns to the scout screen.
		Play.Do("tap OnClick_BackButon");
		Assert.Equal("S10_Scout", UnityPlayer.CurrentScene);

		Play.Do("tap OnClick_ManagerDisplayChangeButton", "tap OnClick_Manager 3", "tap OnClick_ScoutStaffButton", "tap OnClick_ScoutConfirmPanelYes");
		Assert.True(Data.CycleManagerList[2]);
		Play.Do("tap OnClick_ResultManagerSelectButton", "press Canvas/List/3");
		Assert.Equal(Db.ManagerSkillList[30].Comment, Find<ManagerSelectController>().AbilityText.text);
		Play.Do("tap OnClick_ManagerSelectButton", "tap OnClick_ConfirmPanelYes");
		Assert.Equal(3, Data.Manager);
	}

	[Fact]
	public void ReleasingKeepsTheRecruitAndEmptiesTheReleaseList()
	{
		Play.NewGame();
		PassTurnsUntilScouts(1);
		// 控え 2 が満員 (9 人)
		var used = new HashSet<int>(Data.FielderList.Concat(Data.PitcherList).Concat(Data.SubMember1List).Concat(Data.ScoutList).Select(m => Db.getMember(m.SerialId).MemberId));
		// Adds 9 unused type-1 members as first-grade second-bench players with Position 11, which
		// fills that bench.
		foreach (MemberEntity e in Db.MemberList.Where(e => e.TypeId == 1 && !used.Contains(e.MemberId)).Take(9))
		{
			var m = new MemberData(e, 0);
			m.Grade = 1;
			m.Position = 11;
			Data.SubMember2List.Add(m);
		}
		MemberData recruit = Data.ScoutList[0];
		int released = Data.SubMember2List[0].SerialId;
		Data.Point = Price(recruit);
		Data.Save();

		// Hiring with a full bench puts the recruit on DeleteMemberList instead of a bench, and
		// the main button then leads to the release screen.
		Play.Do("tap OnClick_ScoutButton", "tap OnClick_Member 1", "tap OnClick_ScoutConfirmPanelYes");
		Assert.Same(recruit, Data.DeleteMemberList.Single());
		Play.Do("tap OnClick_MainButton");
		Assert.Equal("S15_DeleteMember", UnityPlayer.CurrentScene);

		// Swaps the recruit into bench slot 1 in place of the first filler and accepts, which
		// releases that filler.
		Play.Do("tap OnClick_ChangeMemberButton 4", "tap OnClick_Member 1", "tap OnClick_ChangeMemberButton 3", "tap OnClick_Member 1",
			"tap OnClick_MemberChangeAcceptButton");
		// The release list is emptied both in memory and in the saved count, and the bench is back
		// to 9.
		Assert.Empty(Data.DeleteMemberList);
		Assert.Equal(0, PlayerPrefs.GetInt("DeleteMemberCount"));
		Assert.Equal(recruit.SerialId, Data.SubMember2List[0].SerialId);
		Assert.Equal(9, Data.SubMember2List.Count);
		// The released filler's serial id appears in no list.
		Assert.DoesNotContain(released, Data.FielderList.Concat(Data.PitcherList).Concat(Data.SubMember1List).Concat(Data.SubMember2List).Select(m => m.SerialId));
		Assert.Equal("S10_Scout", UnityPlayer.CurrentScene);
	}
}
