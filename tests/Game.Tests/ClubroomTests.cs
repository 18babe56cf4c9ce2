/*
 * Covers the clubroom mini-game, the collection screen, the tutorials and the rotating tips. Each
 * test starts a new game with Play.NewGame and drives it with Play.Do commands such as tap, press,
 * click and wait. Results are read from Play.Data, PlayerPrefs, scene objects and
 * UnityPlayer.CurrentScene. The clubroom and tips tests wait on real time with Thread.Sleep, so
 * they take several seconds each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// 部室ミニゲーム・図鑑・チュートリアル・Tips
/// </summary>
public class ClubroomTests
{
	/// <summary>
	/// FindObjectOfType returns the first active object of type T in the loaded scenes. Each test
	/// calls it only after the scene change that creates the controller.
	/// </summary>
	static T Find<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	[Fact]
	public void ClubroomRoundTurnsTapsIntoGainsAndClosesTheRoomForAWhile()
	{
		Play.NewGame();
		GameData data = Play.Data;
		// Leaves stamina 50 below MaxStamina. FreshnessText is later checked against the change
		// from this value.
		data.CurrentStamina = data.MaxStamina - 50;
		// These are the baselines for point, stamina and the summed training levels. Each result
		// text is checked as the difference from them.
		int point = data.Point, stamina = data.CurrentStamina, levels = data.TrainingLevelList.Sum();
		// Backdated one second, so the FirstEnterClubroomTime saved during the round still
		// compares as >= entered. It also starts the loop's 20-second limit.
		DateTime entered = DateTime.Now.AddSeconds(-1);
		Play.Do("press Canvas/ClubroomButton/EnterClubroomButton", "tap OnClick_StartButton");
		Assert.Equal("S18_Clubroom", UnityPlayer.CurrentScene);

		// 10 秒 (実時間) の間、画面中央を叩き続ける
		ClubroomController room = Find<ClubroomController>();
		// The 20-second bound ends the loop even if the result panel never opens, so the test
		// fails on the assertions instead of hanging.
		while (!room.ResultPanel.activeSelf && (DateTime.Now - entered).TotalSeconds < 20)
		{
			Play.Do("click");
			Thread.Sleep(100);
		}
		Assert.Equal("特練終了だ！お疲れちゃん！", room.LeaveTitleText.text);
		// Worked example: if Point goes from 1000 to 1240, gained is 240. PointText must then read
		// "+240" and ResultText must start with "240ポイント獲得！".
		int gained = data.Point - point;
		Assert.True(gained > 0);
		Assert.Equal("+" + gained, room.PointText.text);
		Assert.StartsWith(gained + "ポイント獲得！", room.ResultText.text);
		Assert.Equal("+" + (data.CurrentStamina - stamina), room.FreshnessText.text);
		Assert.Equal("+" + (data.TrainingLevelList.Sum() - levels), room.FacilityText.text);
		// Every training level must stay at most 16 after the round's gains.
		Assert.All(data.TrainingLevelList, level => Assert.True(level <= 16));

		Play.Do("tap OnClick_ResultButton");
		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);
		// Leaving through the result button saves: Point and the first training level match
		// PlayerPrefs afterwards.
		Assert.Equal(data.Point, PlayerPrefs.GetInt("Point"));
		Assert.Equal(data.TrainingLevelList[0], PlayerPrefs.GetInt("TrainingLevelList0"));
		Assert.Equal(-1, PlayerPrefs.GetInt("EnterClubroomRemainTurn"));
		Assert.True(GameDataUtil.LoadDateTimeData("FirstEnterClubroomTime") >= entered);

		// 20 秒経つまでは入れない
		Assert.Contains("not interactable", UnityPlayer.Run("press Canvas/ClubroomButton/EnterClubroomButton"));
		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);
	}

	[Fact]
	public void CollectionShowsUnlockedTilesLocksTheRestAndReturns()
	{
		Play.NewGame();
		GameData data = Play.Data;
		// The flag is set in memory only. The check after the scene loads shows that it isn't
		// carried into the saved list.
		data.TitleCollectionList[0] = true;
		Play.Do("tap OnClick_OthersButton", "tap OnClick_CollectionButton");
		Assert.Equal("S17_Collection", UnityPlayer.CurrentScene);
		// 称号は集めた数から数え直して保存される
		Assert.False(GameDataUtil.LoadBoolList("TitleCollectionList")[0]);

		CollectionController collection = Find<CollectionController>();
		List<MemberEntity> members = DbData.Instance.MemberList;
		// Tile names are 1-based: open is the first unlocked member tile and locked is the first
		// locked one. For example, [true, false, ...] gives open 1 and locked 2.
		int open = data.MemberCollectionList.IndexOf(true) + 1, locked = data.MemberCollectionList.IndexOf(false) + 1;
		Transform field = collection.MemberField.transform;
		// Tile n shows MemberList[(n-1)*5], so tile 2 shows entry 5.
		Assert.Equal(members[(open - 1) * 5].Name, field.Find(open + "/Name").GetComponent<Text>().text);
		// A locked tile shows the lock icon, checked by sprite name, and can't be pressed.
		Assert.Equal("Sprites/Common/Icon/icon_lock", field.Find(locked + "/BackImage/Image").GetComponent<Image>().sprite.name);
		Assert.Contains("not interactable", UnityPlayer.Run("press Canvas/Member/MemberField/" + locked));
		Play.Do("press Canvas/Member/MemberField/" + open);
		Assert.Equal(members[(open - 1) * 5].Personality, collection.DetailText.text);

		// Coach tiles map one to one: tile n shows CoachList[n-1].
		int coach = data.CoachCollectionList.IndexOf(true) + 1;
		Play.Do("tap OnClick_CoachButton", "press Canvas/Coach/CoachField/" + coach);
		Assert.Equal(DbData.Instance.CoachList[coach - 1].Personality, collection.DetailText.text);
		Play.Do("tap OnClick_TitlesButton");
		Assert.True(collection.Title.activeSelf);
		Assert.False(collection.Coach.activeSelf);
		// Switching to the titles tab hides the coach panel and clears the detail text.
		Assert.Equal("", collection.DetailText.text);
		// タブを戻して同じ監督をもう一度押すと、また詳細が出る
		Play.Do("tap OnClick_CoachButton", "press Canvas/Coach/CoachField/" + coach);
		Assert.Equal(DbData.Instance.CoachList[coach - 1].Personality, collection.DetailText.text);

		Play.Do("tap OnClick_BackButton");
		Assert.Equal("S16_Others", UnityPlayer.CurrentScene);
		Play.Do("tap OnClick_CollectionButton", "tap OnClick_BackToMainButton");
		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);
	}

	[Fact]
	public void TutorialsPageThroughUnlockAndListTheirGroups()
	{
		// 1 周目はターン 1 のチュートリアルがメイン画面に出る
		Play.NewGame();
		GameData data = Play.Data;
		// Paging forward and then back doesn't finish the tutorial, so the unlock flag stays
		// false.
		Play.Do("tap OnClick_NextButton 0", "tap OnClick_PrevButton 1");
		Assert.False(data.TutorialUnlockList[0]);
		// Paging past the last page returns to the main screen, whose output shows TeamPowerValue.
		// The unlock is then saved.
		Assert.Contains("TeamPowerValue", Play.Do("tap OnClick_NextButton 0", "tap OnClick_NextButton 1"));
		Assert.True(GameDataUtil.LoadBoolList("TutorialUnlockList")[0]);

		Play.Do("tap OnClick_HintButton");
		Assert.Equal("S19_TutorialList", UnityPlayer.CurrentScene);
		TutorialListController list = Find<TutorialListController>();
		Assert.Equal("その1：はじめに", list.ContentParent.Find("Tutorial1/Title").GetComponent<Text>().text);
		// Locked entries show question marks instead of a title and can't be pressed.
		Assert.Equal("その2：？？？？？？", list.ContentParent.Find("Tutorial2/Title").GetComponent<Text>().text);
		Assert.Contains("not interactable", UnityPlayer.Run("press Canvas/ContentParent/Tutorial2"));
		Play.Do("press Canvas/ContentParent/Tutorial1");
		Assert.True(list.DetailPanel.activeSelf);
		Play.Do("tap OnClick_CloseButton 0");
		Assert.False(list.DetailPanel.activeSelf);
		Play.Do("tap OnClick_BackButton");
		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);

		// S23 へはコードからの遷移が無いので、その他画面から読み込む
		Play.Do("tap OnClick_OthersButton");
		// The "wait 1" that follows lets the load finish before the controller is looked up.
		SceneUtil.SceneChange("S23_Tutorial");
		Play.Do("wait 1");
		TutorialController pages = Find<TutorialController>();
		Play.Do("tap OnClick_NextButton");
		// Next and Prev set Background to the matching TutorialImageList sprite. Prev is disabled
		// on the first page.
		Assert.Same(pages.TutorialImageList[1], pages.Background.sprite);
		Play.Do("tap OnClick_PrevButton");
		Assert.Same(pages.TutorialImageList[0], pages.Background.sprite);
		Assert.False(pages.PrevButton.interactable);
		// Paging past the last page leaves the tutorial and lands on S16_Others, where the test
		// was before loading it.
		Play.Do("tap OnClick_NextButton", "tap OnClick_NextButton");
		Assert.Equal("S16_Others", UnityPlayer.CurrentScene);
	}

	[Fact]
	public void TipsRotateOnTheMainScreenEveryTenSeconds()
	{
		Play.NewGame();
		TipsController tips = Find<TipsController>();
		// The tip chosen has a title different from the one shown, and UseTipsList is narrowed to
		// it, so the next tip shown is known.
		TipsEntity next = DbData.Instance.TipsList.First(t => t.Title != tips.TitleText2.text);
		Play.Data.UseTipsList = new List<TipsEntity> { next };
		string shown = tips.TitleText2.text;
		// One second is too short for a rotation, so the title stays unchanged.
		Play.Do("wait 1");
		Assert.Equal(shown, tips.TitleText2.text);

		Thread.Sleep(10000);
		// After ten seconds of real time, the short wait runs frames so the rotation can happen.
		Play.Do("wait 0.1");
		Assert.Equal("Tips その1", tips.TitleText.text);
		Assert.Equal(next.Title, tips.TitleText2.text);
		Assert.Equal(next.Comment, tips.DetailText.text);
	}
}
