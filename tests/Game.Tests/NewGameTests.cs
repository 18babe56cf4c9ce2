/*
 * Walks a fresh install from the title through the opening and the default-member draw to the main
 * screen. The tests check the squad that is drawn, the star bonus, the saved values, tutorials and
 * campaign members. Each test boots into a new data folder and reads the drawn squad from
 * Play.Data. RowNames reads the names of the visible rows, and SquadIds maps the squad to master
 * member ids, so that screen and data can be compared.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// 新しくはじめる: タイトル → オープニング → 初期メンバー決定 → メイン
/// </summary>
public class NewGameTests
{
	// 初回起動: 規約に同意し、ログインボーナスとキャンペーンを閉じたタイトル画面
	static void BootToTitle()
	{
		// With no folder given, Boot makes a fresh one, so each test starts from an empty save.
		Play.Boot();
		Play.Do("tap OnClick_AgreeButton", "tap OnClick_LoginBonusConfirmButton");
	}

	static void BootToDefaultMember()
	{
		BootToTitle();
		Play.Do("tap OnClick_NewGameButton", "tap OnClick_SkipButton");
		Assert.Equal("S3_DefaultMember", UnityPlayer.CurrentScene);
	}

	static string NameOf(MemberData member) { return DbData.Instance.getMember(member.SerialId).Name; }

	static Transform Row(int i) { return Object.FindObjectOfType<MemberFieldController>().MemberGameObjectList[i].transform; }

	// 名簿の表示中の行の選手名
	static List<string> RowNames()
	{
		// Hidden rows are skipped, so the list only holds the rows shown.
		return Object.FindObjectOfType<MemberFieldController>().MemberGameObjectList
			.Where(row => row.activeSelf).Select(row => row.transform.Find("Detail/Name").GetComponent<Text>().text).ToList();
	}

	static List<int> SquadIds()
	{
		GameData data = Play.Data;
		// Serial ids are mapped to MemberId, so distinct counts count players.
		return data.FielderList.Concat(data.PitcherList).Concat(data.SubMember1List)
			.Select(m => DbData.Instance.getMember(m.SerialId).MemberId).ToList();
	}

	[Fact]
	public void OpeningShowsTheTurn0TextsOneByOneThenTheMemberScreen()
	{
		BootToTitle();
		List<string> texts = DbData.Instance.getEventDataList(0).Select(e => e.Message).ToList();
		// More than one text is required, so the click-through is actually exercised.
		Assert.True(texts.Count > 1);

		Play.Do("tap OnClick_NewGameButton");
		Assert.Equal("S2_Opening", UnityPlayer.CurrentScene);
		// IsContinue is set as soon as a new game starts.
		Assert.True(Play.Data.IsContinue);
		Text text = GameObject.Find("Canvas/mainContentsText").GetComponent<Text>();
		foreach (string expected in texts)
		{
			Assert.Equal("S2_Opening", UnityPlayer.CurrentScene);
			Assert.Equal(expected, text.text);
			Play.Do("click");
		}
		Assert.Equal("S3_DefaultMember", UnityPlayer.CurrentScene);
	}

	[Fact]
	public void DefaultMemberDrawsRedrawsAndStartsWithTheChosenStar()
	{
		BootToDefaultMember();
		GameData data = Play.Data;
		Assert.Equal(new[] { 9, 3, 5, 0 }, new[] { data.FielderList.Count, data.PitcherList.Count, data.SubMember1List.Count, data.SubMember2List.Count });
		Assert.Equal(data.FielderList.Select(NameOf), RowNames());
		List<int> firstDraw = SquadIds();
		// All 17 drawn players must be distinct. Except also drops duplicates, so the second check
		// counts distinct pool ids outside the draw.
		Assert.Equal(17, firstDraw.Distinct().Count());
		Assert.Equal(346 - 17, data.CycleMemberList.Except(firstDraw).Count());

		Play.Do("tap OnClick_MemberResetButton");
		Assert.NotEqual(firstDraw, SquadIds());
		Assert.Equal(data.FielderList.Select(NameOf), RowNames());
		Assert.Equal(17, SquadIds().Distinct().Count());

		// タブと表示切り替え
		Play.Do("tap OnClick_ChangeMemberButton 1");
		Assert.Equal(data.PitcherList.Select(NameOf), RowNames());
		Play.Do("tap OnClick_ChangeMemberButton 2");
		Assert.Equal(data.SubMember1List.Select(NameOf), RowNames());
		Play.Do("tap OnClick_ChangeMemberButton 0", "tap OnClick_DisplayChangeButton");
		Assert.True(double.TryParse(Row(0).Find("DataField/1").GetComponent<Text>().text, out _));
		Play.Do("tap OnClick_DisplayStatusChangeButton");
		// The display type chosen here is stored in the save data.
		Assert.Equal(MemberFieldController.DisplayType.Pitcher, data.DefaultMemberSceneDisplayType);
		Assert.NotEqual("", Row(0).Find("DataField/9").GetComponent<Text>().text);

		// スター候補: いいえでは何も変わらない
		var controller = Object.FindObjectOfType<DefaultMemberController>();
		Play.Do("tap OnClick_StartWithThisMemberButton", "tap OnClick_Member 2");
		Assert.True(controller.AcceptPanel.activeSelf);
		Play.Do("tap OnClick_NoButton");
		Assert.False(controller.AcceptPanel.activeSelf);
		// Cancelling leaves the turn at 0.
		Assert.Equal(0, data.Turn);

		MemberData star = data.FielderList[3];
		List<double> before = star.StatusList.ToList();
		// Bonus by grade: grade 1 gives 5, grade 2 gives 7 and grade 3 gives 10. The test expects
		// Member 4 to pick FielderList[3].
		double bonus = 5.0 + (star.Grade == 3 ? 5.0 : star.Grade == 2 ? 2.0 : 0.0);
		MemberData plain = data.FielderList.Concat(data.PitcherList).First(m => m.Grade == 1 && m != star);
		List<double> plainBefore = plain.StatusList.ToList();
		Play.Do("tap OnClick_Member 4", "tap OnClick_YesButton");

		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);
		for (int i = 0; i < 13; i++)
		{
			double limit = star.GetLimitStatusValue((MemberEntity.StatusType)i, 1);
			// Each stat is accepted when it has no limit, sits at its limit, or rose by the bonus.
			// For example, grade 2 with 40 becomes 47.
			Assert.True(limit == 0 || star.StatusList[i] == limit || star.StatusList[i] == before[i] + bonus);
		}
		Assert.NotEqual(before, star.StatusList);
		// Members other than the star keep their stats.
		Assert.Equal(plainBefore, plain.StatusList);
		Assert.Equal(1, PlayerPrefs.GetInt("Turn"));
		Assert.Equal(4, data.CurrentScenesId);
		Assert.True(data.ShowTutorial);
		// Collection flags are indexed by id - 1. The used ids must equal the squad ids.
		Assert.All(SquadIds(), id => Assert.True(data.MemberCollectionList[id - 1]));
		Assert.Equal(SquadIds().OrderBy(id => id), data.UsedMemberIdList.OrderBy(id => id));
	}

	[Fact]
	public void MainShowsTheSavedSquadTipsAndTheFirstRoundTutorial()
	{
		BootToDefaultMember();
		Play.Do("tap OnClick_StartWithThisMemberButton", "tap OnClick_Member 1", "tap OnClick_YesButton");
		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);
		GameData data = Play.Data;

		Assert.Equal(9, PlayerPrefs.GetInt("FielderCount"));
		Assert.Equal(data.FielderList.Select(NameOf), RowNames());
		var tips = Object.FindObjectOfType<TipsController>();
		Assert.Contains(data.UseTipsList, t => t.Comment == tips.DetailText.text);

		// The first child of the tutorial parent holds the pages, and its first page shows first.
		Transform pages = Object.FindObjectOfType<TutorialPanelController>().Parent.GetChild(0);
		Assert.True(pages.childCount > 0);
		Assert.True(pages.GetChild(0).gameObject.activeSelf);
		var power = Object.FindObjectOfType<TeamPowerController>();
		// The power text stays blank while the tutorial is open.
		Assert.Equal("", power.TeamPowerValue.text ?? "");

		Play.Do("press " + GetPath(pages.GetChild(0)) + "/CloseButton");
		Assert.All(Enumerable.Range(0, pages.childCount), i => Assert.False(pages.GetChild(i).gameObject.activeSelf));
		Assert.True(data.IsReadTutorialThisTurn);
		Assert.True(data.TutorialUnlockList[0]);
		double expected = GameDataCalculate.CalculateTeamPower(data.FielderList, data.PitcherList, data.SubMember1List, GameDataCalculate.TeamType.MyTeam, true);
		// Closing the tutorial shows the team power, formatted with ToString.
		Assert.Equal(expected.ToString(), power.TeamPowerValue.text);
	}

	static string GetPath(Transform t)
	{
		// The path is built from the root down, giving the full path that the press command
		// expects.
		return t.parent == null ? t.name : GetPath(t.parent) + "/" + t.name;
	}

	[Fact]
	public void OnALaterRoundTheTutorialPromptComesFirst()
	{
		BootToTitle();
		// RoundCount 1 is saved before the new game, so the draw runs as a later round.
		Play.Data.RoundCount = 1;
		Play.Data.Save();
		Play.Do("tap OnClick_NewGameButton", "tap OnClick_SkipButton", "tap OnClick_StartWithThisMemberButton", "tap OnClick_Member 1", "tap OnClick_YesButton");

		// The tutorial prompt comes before the accept panel, and the turn is already saved as 1.
		Assert.Equal("S3_DefaultMember", UnityPlayer.CurrentScene);
		var controller = Object.FindObjectOfType<DefaultMemberController>();
		Assert.True(controller.TutorialPanel.activeSelf);
		Assert.False(controller.AcceptPanel.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Turn"));

		Play.Do("tap OnClick_TutorialNo");
		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);
		Assert.False(Play.Data.ShowTutorial);
		// Declining leaves no tutorial pages and shows the power at once.
		Assert.Equal(0, Object.FindObjectOfType<TutorialPanelController>().Parent.childCount);
		Assert.NotEqual("", Object.FindObjectOfType<TeamPowerController>().TeamPowerValue.text ?? "");
	}

	[Fact]
	public void CampaignMembersJoinOnTheirDaysAndAllReturnToThePool()
	{
		BootToTitle();
		// 今日 = 経過日数 5 = キャンペーン 6 日目: 10 は今日だけ, 20 は昨日まで
		Play.Data.ElapsedDay = 5;
		DbData.Instance.CampaignMemberList.Add(new CampaignMemberEntity { MemberId = 10, DayStart = 6, DayEnd = 6 });
		DbData.Instance.CampaignMemberList.Add(new CampaignMemberEntity { MemberId = 20, DayStart = 1, DayEnd = 5 });
		Play.Do("tap OnClick_NewGameButton", "tap OnClick_SkipButton");
		GameData data = Play.Data;
		Assert.Contains(10, data.CycleMemberList.Concat(SquadIds()));
		Assert.DoesNotContain(20, data.CycleMemberList.Concat(SquadIds()));

		// 今日のキャンペーン選手 a (スカウト候補にいる) と b は、ローテに戻る (a はスカウト候補のまま)
		int a = data.CycleMemberList[0], b = data.CycleMemberList[1];
		data.CycleMemberList.RemoveAll(id => id == a || id == b);
		data.TodayCampaignMemberIdList = new List<int> { a, b };
		data.ScoutList = new List<MemberData> { new MemberData(DbData.Instance.getMember(a * 5 - 4), 0) };
		Play.Do("tap OnClick_StartWithThisMemberButton", "tap OnClick_Member 1", "tap OnClick_YesButton");
		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);
		Assert.Contains(b, data.CycleMemberList);
		// b returns to the pool, but a stays out because it is in the scout list.
		Assert.DoesNotContain(a, data.CycleMemberList);
	}
}
