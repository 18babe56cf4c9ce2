/*
 * Tests the debug screen and the master-data editor. Each test starts from a fresh data directory,
 * agrees to the policy, and enters through the title's debug button. The tests check four things:
 * typed values reach Play.Data but are saved only by UpdateBack; toggles and unlocks change the
 * data flags; AllClear wipes the save; and the editor loads a row by key and writes an edited
 * value back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Xunit;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// デバッグ画面 (S99_Debug) とマスターデータ編集画面 (S98_DbDataEdit)
/// </summary>
public class DebugTests
{
	/// <summary>
	/// Path prefix of the editor's column rows. Each row is named after its column and has Title
	/// and Value children.
	/// </summary>
	const string Contents = "Canvas/ColumnsInfo/ScrollView/Contents/";

	// 新しいデータで規約に同意し (played なら一度メイン画面まで遊んで再起動し)、タイトルのデバッグボタンからデバッグ画面へ
	static void OpenDebugFromTitle(bool played = false)
	{
		// A fresh directory keeps saves from other tests out. Boot(dir) reuses it to restart on
		// the same save.
		string dir = Play.NewDataDir();
		Play.Boot(dir);
		// Agreeing and confirming the login bonus leaves the game on the title screen.
		Play.Do("tap OnClick_AgreeButton", "tap OnClick_LoginBonusConfirmButton");
		if (played)
		{
			// Plays a new game up to the main screen, then reboots on the same save, so the debug
			// screen opens with a played save.
			Play.Do("tap OnClick_NewGameButton", "tap OnClick_SkipButton", "tap OnClick_StartWithThisMemberButton", "tap OnClick_Member 1", "tap OnClick_YesButton");
			Play.Boot(dir);
		}
		Play.Do("tap OnClick_DebugButton");
		Assert.Equal("S99_Debug", UnityPlayer.CurrentScene);
	}

	/// <summary>
	/// GameObject.Find returns null for a missing path, so a wrong path fails with a
	/// NullReferenceException.
	/// </summary>
	static string Field(string path) { return GameObject.Find(path).GetComponent<InputField>().text; }

	static string Label(string path) { return GameObject.Find(path).GetComponent<Text>().text; }

	[Fact]
	public void UpdateAppliesTypedValuesAndUpdateBackSavesThemAndReturnsToTheTitle()
	{
		OpenDebugFromTitle();
		// A fresh save starts with Ticket 10, which is also the value PlayerPrefs keeps after the
		// failed save below.
		Assert.Equal("10", Field("Canvas/EditArea/2/InputField"));
		Play.Do("type Canvas/EditArea/1/InputField 30", "type Canvas/EditArea/2/InputField 25", "type Canvas/EditArea/3/InputField 5000",
			"type Canvas/EditArea/6/InputField 12", "type Canvas/EditArea/7/InputField 2", "tap OnClick_UpdateButton");
		Assert.Equal(new[] { 30, 25, 5000, 12, 2 }, new[] { Play.Data.Turn, Play.Data.Ticket, Play.Data.Point, Play.Data.ElapsedDay, Play.Data.RoundCount });
		// Update changes Play.Data only: the saved Turn is still 0.
		Assert.Equal(0, PlayerPrefs.GetInt("Turn"));

		// 数字でない入力: 変換で例外になり、保存も画面遷移もしない
		Play.Do("type Canvas/EditArea/2/InputField abc");
		// The FormatException from "abc" stops UpdateBack before it saves or changes scene, so the
		// saved Ticket stays 10.
		Assert.Contains("[error] FormatException", UnityPlayer.Run("tap OnClick_UpdateBackButton"));
		Assert.Equal("S99_Debug", UnityPlayer.CurrentScene);
		Assert.Equal(10, PlayerPrefs.GetInt("Ticket"));

		Play.Do("type Canvas/EditArea/2/InputField 26", "tap OnClick_UpdateBackButton");
		Assert.Equal("S1_Title", UnityPlayer.CurrentScene);
		// After Ticket is corrected to 26, UpdateBack saves all five values and returns to the
		// title.
		Assert.Equal(new[] { 30, 26, 5000, 12, 2 }, new[] { "Turn", "Ticket", "Point", "ElapsedDay", "RoundCount" }.Select(k => PlayerPrefs.GetInt(k)));
	}

	[Fact]
	public void TogglesSwitchAndShowTheirStateUnlocksOpenEverythingAndAddMemberFillsMyTeamThenDuplicates()
	{
		OpenDebugFromTitle(true);
		// Each tap flips one flag, and its label reads 有効 while the flag is on. A second tap on
		// Campaign turns it off again.
		Play.Do("tap OnClick_LoginBonusButton", "tap OnClick_CampaignButton", "tap OnClick_CollectionCompleteButton");
		Assert.True(Play.Data.Debug_LoginBonus && Play.Data.Debug_Campaign && Play.Data.Debug_CollectionCompleteReward);
		Assert.Equal(new[] { "有効", "有効", "有効" }, new[] { Label("Canvas/Infomation2"), Label("Canvas/Infomation3"), Label("Canvas/Infomation4") });
		Play.Do("tap OnClick_CampaignButton");
		Assert.False(Play.Data.Debug_Campaign);
		Assert.Equal("無効", Label("Canvas/Infomation3"));
		// Each typed number is taken by the button tapped after it: 3 becomes the random event id,
		// 12 the last score and 999 the last team power.
		Play.Do("type Canvas/RandomEvent/InputField 3", "tap OnClick_RandomEvent", "type Canvas/Input1 12", "tap OnClick_EventTriggerONButton3",
			"type Canvas/Input2 999", "tap OnClick_EventTriggerONButton4");
		Assert.True(Play.Data.Debug_RandomEvent && Play.Data.Debug_LastScore && Play.Data.Debug_LastTeamPower);
		Assert.Equal(new[] { 3, 12, 999 }, new[] { Play.Data.Debug_RandomEventId, Play.Data.Debug_LastScoreNum, Play.Data.Debug_LastTeamPowerNum });
		Play.Do("tap OnClick_RandomEventOffButton");
		Assert.False(Play.Data.Debug_RandomEvent);
		Assert.Equal("無効", Label("Canvas/RandomEventText"));

		Play.Do("tap OnClick_UnlockMemberCollectionButton", "tap OnClick_UnlockCoachColletion", "tap OnClick_UnlockManagerCollectionButton",
			"tap OnClick_UnlockCpuTeamButton", "tap OnClick_UnlockCoachScoutButton", "tap OnClick_UnlockManagerScoutButton");
		GameData d = Play.Data;
		// Each unlock must leave its list non-empty with every entry true.
		foreach (List<bool> list in new[] { d.MemberCollectionList, d.CoachCollectionList, d.ManagerCollectionList, d.CpuMatchUnlockList, d.CoachScoutList, d.ManagerScoutList })
			Assert.True(list.Count > 0 && list.All(b => b));

		// The first add of serial 100 goes to MyTeamSubMember2List. Adding the same serial again
		// puts it in DuplicateMemberList.
		Play.Do("type Canvas/AddMember/InputField 100", "type Canvas/AddMember/InputField2 7", "tap OnClick_AddMemberButton");
		Assert.Equal("マイチームへ追加", Label("Canvas/AddMember/Result"));
		Assert.Contains(d.MyTeamSubMember2List, m => m.SerialId == 100);
		Play.Do("tap OnClick_AddMemberButton");
		Assert.Equal("重複リストへ追加", Label("Canvas/AddMember/Result"));
		Assert.Contains(d.DuplicateMemberList, m => m.SerialId == 100);
		// 段階 7 は 4 に丸められる
		Assert.Equal(SingletonMonoBehaviour<DbData>.Instance.getMember(100).Meet4, d.DuplicateMemberList.Last().StatusList[0]);

		Play.Do("tap OnClick_CloseButton");
		Assert.Equal("S1_Title", UnityPlayer.CurrentScene);
	}

	[Fact]
	public void AllClearDeletesTheSaveAndRestartsFromTheLogo()
	{
		OpenDebugFromTitle();
		Assert.Equal(1, PlayerPrefs.GetInt("ConsentPolicy"));
		// AllClear deletes the saved keys, including ConsentPolicy, and restarts at the logo.
		// After three seconds the title opens with the policy panel, as on a first boot.
		Play.Do("tap OnClick_AllClearButton");
		Assert.Equal("S0_Logo", UnityPlayer.CurrentScene);
		Assert.False(PlayerPrefs.HasKey("ConsentPolicy"));
		Play.Do("wait 3");
		Assert.Equal("S1_Title", UnityPlayer.CurrentScene);
		Assert.True(Object.FindObjectOfType<TitleController>().PolicyPanel.activeSelf);
	}

	[Fact]
	public void DbEditorListsTablesLoadsARowByKeyAndWritesAnEditedValue()
	{
		OpenDebugFromTitle();
		Play.Do("tap OnClick_DataEditButton");
		Assert.Equal("S98_DbDataEdit", UnityPlayer.CurrentScene);
		XmlDocument xml = new XmlDocument();
		xml.LoadXml(Resources.Load<TextAsset>("DbDefinition").text);
		// The table list has one child per Table node in the DbDefinition resource.
		Assert.Equal(xml.SelectNodes("/Tables/Table").Count, GameObject.Find("Canvas/TableInfo/Table/TableList").transform.childCount);

		Play.Do("press Canvas/TableInfo/Table/TableList/m_login_bonus");
		// Selecting a table builds one row per Column node of that table.
		Assert.Equal(xml.SelectNodes("/Tables/Table[@name='m_login_bonus']/Column").Count, GameObject.Find("Canvas/ColumnsInfo/ScrollView/Contents").transform.childCount);
		Assert.Equal("ポイント", Label(Contents + "add_point/Title"));
		Play.Do("type " + Contents + "serial_id/Value 2");
		// Typing serial_id 2 loads LoginBonusList[1], so serial n maps to index n-1.
		Assert.Equal(SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[1].AddPoint.ToString(), Field(Contents + "add_point/Value"));

		Play.Do("type " + Contents + "add_point/Value 321", "tap OnClick_UpdateButton");
		Assert.Equal("更新しました。", Label("Canvas/Message"));
		// Loading row 1 and then row 2 again reloads the fields from the data. Seeing 321 shows
		// the write reached DbData.
		Play.Do("type " + Contents + "serial_id/Value 1", "type " + Contents + "serial_id/Value 2");
		Assert.Equal("321", Field(Contents + "add_point/Value"));

		Play.Do("tap OnClick_BackButton");
		Assert.Equal("S99_Debug", UnityPlayer.CurrentScene);
	}
}
