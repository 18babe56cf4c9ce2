/*
 * Drives the shop, reward-video, sign-in/leaderboard and settings screens with the Play and
 * UnityPlayer script helpers, then checks game data, saved PlayerPrefs and live UI objects. Each
 * test starts from Play.NewGame or Play.Boot and issues tap/press commands by handler name or
 * object path. Shop items are granted only when Purchase raises the store's market-purchase event,
 * so tapping a buy button while the store answers unpaid leaves everything unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Soomla.Store;
using UnityEngine;
using Xunit;

/// <summary>
/// ショップ・動画報酬・サインインとランキング・その他設定
/// </summary>
public class ShopTests
{
	/// <summary>
	/// Simulates the store confirming payment by raising the market-purchase event directly, with
	/// an empty receipt and no extra fields; the item id picks the product the game grants.
	/// </summary>
	static void Purchase(string id)
	{
		StoreEvents.OnMarketPurchase(new PurchasableVirtualItem(id), "", new Dictionary<string, string>());
	}

	[Fact]
	public void ShopPurchasesAreUnpaidUntilTheStoreReportsAPurchase()
	{
		Play.NewGame();
		GameData data = Play.Data;
		// First two levels are set to 19 and 20. After the facility purchase the expected levels
		// are {20, 20, third + 2}, and the result text shows only a "19→20" line.
		data.TrainingLevelList[0] = 19;
		data.TrainingLevelList[1] = 20;
		int third = data.TrainingLevelList[2];
		// Stamina starts 50 below maximum so the freshness purchase has something to restore.
		data.CurrentStamina = data.MaxStamina - 50;
		Play.Do("tap OnClick_ContributeButton");
		Assert.Equal("S11_Contribute", UnityPlayer.CurrentScene);

		// ストアは未払い: 何も付与されず、ポーズ無効も解除される
		Assert.Contains("[store] buy facility: not paid", Play.Do("tap OnClick_FacilityButton 1"));
		// Freeze and sponsor are tapped while unpaid; the asserts below check that stamina, the
		// sponsor flag and the pause state are all unchanged.
		Play.Do("tap OnClick_FreezingButton 4", "tap OnClick_SponsorButton 0");
		Assert.Contains("[store] restore", Play.Do("tap OnClick_RestoreButton"));
		Assert.Equal(19, data.TrainingLevelList[0]);
		Assert.Equal(data.MaxStamina - 50, data.CurrentStamina);
		Assert.False(data.Sponser);
		// Reads PauseController's private isInvalid field by reflection; it must be false once the
		// unpaid flow has finished.
		Assert.False((bool)typeof(PauseController).GetField("isInvalid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(PauseController.Instance));

		// 支払い済みの通知で各商品が付与される
		var shop = UnityEngine.Object.FindObjectOfType<ContributeController>();
		Purchase("facility");
		Assert.Equal(new[] { 20, 20, third + 2 }, data.TrainingLevelList.GetRange(0, 3).ToArray());
		Assert.Contains("が19→20に上昇！", shop.ResultText.text);
		Assert.DoesNotContain("が20→", shop.ResultText.text);
		// Granting also saves: the raised first level is persisted under TrainingLevelList0.
		Assert.Equal(20, PlayerPrefs.GetInt("TrainingLevelList0"));
		Purchase("freshness");
		Assert.Equal(data.MaxStamina, data.CurrentStamina);
		Assert.Equal("鮮度が全回復しました。", shop.ResultText.text);
		Purchase("sponsor");
		Assert.Equal(1, PlayerPrefs.GetInt("Sponser"));
		// The sponsor purchase also disables the ad generation manager and makes the sponsor
		// button non-interactable.
		Assert.True(AdGenerationManager.Instance.Disable);
		Assert.False(shop.SponsorButton.interactable);

		Play.Do("tap OnClick_BackButton");
		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);
	}

	[Fact]
	public void RewardVideoAddsPointsAndFreshnessAndRestartsTheTimer()
	{
		Play.NewGame();
		GameData data = Play.Data;
		data.CurrentStamina = data.MaxStamina - 40;
		int point = data.Point;
		DateTime? shown = data.PreShowMovieTime;

		// 「いいえ」では何も変わらない
		Play.Do("press Canvas/MovieButton/MovieButton", "tap OnClick_MovieButtonNo");
		Assert.Equal(point, data.Point);
		Assert.Equal(shown, data.PreShowMovieTime);

		string output = Play.Do("press Canvas/MovieButton/MovieButton", "tap OnClick_MovieButtonYes");
		int reward = GameReward.GetMovieRewardPoint();
		Assert.Contains("[video] recon", output);
		Assert.Contains("動画を視聴して" + reward + "ポイントを獲得しました。鮮度が30回復しました。", output);
		Assert.True(reward > 0);
		Assert.Equal(point + reward, PlayerPrefs.GetInt("Point"));
		// Stamina started 40 below maximum and the video restores 30, so the saved value is
		// maximum minus 10.
		Assert.Equal(data.MaxStamina - 10, PlayerPrefs.GetInt("CurrentStamina"));
		// The last-shown time is reloaded from saved data and must be within a minute of now,
		// which proves the timer restarted.
		Assert.True((DateTime.Now - GameDataUtil.LoadDateTimeData("PreShowMovieTime").Value).TotalMinutes < 1);
		Assert.StartsWith("あと ", UnityEngine.Object.FindObjectOfType<MovieTimer>().MoviewText.text);
		// With the timer running the video button is not interactable; UnityPlayer.Run returns
		// that refusal as text.
		Assert.Contains("not interactable", UnityPlayer.Run("press Canvas/MovieButton/MovieButton"));

		// 鮮度回復の動画
		Assert.Contains("[video] stamina", Play.Do("tap OnClick_MovieRewardResultCloseButton", "tap OnClick_StaminaMovieButton", "tap OnClick_StaminaMovieButtonYes"));
		// The freshness video brings stamina back to maximum.
		Assert.Equal(data.MaxStamina, data.CurrentStamina);

		// その他画面のオファーウォール (残高 0)
		Play.Do("tap OnClick_OthersButton");
		// The offer-wall button makes a video call but, with a zero balance, adds no points.
		Assert.Contains("[video] other", Play.Do("tap OnClick_GodApp1Button"));
		Assert.Equal(point + reward, data.Point);
		Play.Do("tap OnClick_TitleButton");
		Assert.Equal("S1_Title", UnityPlayer.CurrentScene);
	}

	[Fact]
	public void TitleSignsInAndTheLeaderboardShowsTheEndingScore()
	{
		string dir = Play.NewDataDir();
		Play.Boot(dir);
		// Booting signs in, and the ranking button is enabled once the sign-in has succeeded.
		Assert.True(Play.Data.IsGooglePlayGamesLoginSuccess);
		Assert.True(UnityEngine.Object.FindObjectOfType<TitleController>().RankingButton.interactable);

		// エンディングから再開すると最終成績が送られる
		Play.Do("tap OnClick_AgreeButton");
		// Marks a saved run that continues in the Ending scene, so the next boot's Continue goes
		// there.
		Play.Data.IsContinue = true;
		Play.Data.CurrentScenesId = ScenesId.Ending;
		Play.Data.Save();
		Play.Boot(dir);
		// The debug last-score flag fixes the final score at 4321 so the leaderboard submission
		// can be matched exactly.
		Play.Data.Debug_LastScore = true;
		Play.Data.Debug_LastScoreNum = 4321;
		Play.Do("tap OnClick_ContinueButton");
		Assert.Equal("S21_Ending", UnityPlayer.CurrentScene);

		Play.Boot(dir);
		Assert.Contains("[leaderboard] YOUR_LEADERBOARD_ID: 4321", Play.Do("tap OnClick_RankingButton"));
	}

	[Fact]
	public void SettingsSwitchSoundAndOpenLinks()
	{
		Play.Boot();
		Play.Do("tap OnClick_AgreeButton", "tap OnClick_OthersButton");
		Assert.Equal("S16_Others", UnityPlayer.CurrentScene);

		// BGM is on by default, so its On button is not interactable.
		Assert.Contains("not interactable", UnityPlayer.Run("press Canvas/BgmOnButton"));
		Play.Do("press Canvas/BgmOffButton", "press Canvas/SeOffButton");
		Assert.Equal(0, PlayerPrefs.GetInt("PlayBGM"));
		Assert.Equal(0, PlayerPrefs.GetInt("PlaySE"));
		// Turning both switches off saves 0 and zeroes both volumes.
		Assert.Equal(0f, SoundManager.Instance.bgmVolume);
		Assert.Equal(0f, SoundManager.Instance.seVolume);
		Play.Do("press Canvas/SeOnButton");
		Assert.Equal(1, PlayerPrefs.GetInt("PlaySE"));
		Assert.Equal(1f, SoundManager.Instance.seVolume);

		// Each link button opens an address of the expected form, checked by pattern or by prefix.
		Assert.Matches(@"\[open\] http://apps\.gamestudio\.example/\w+/help/", Play.Do("tap OnClick_HelpButton"));
		Assert.Matches(@"\[open\] http://apps\.gamestudio\.example/\w+/wiki/", Play.Do("tap OnClick_WikiButton"));
		Assert.Contains("[open] market://", Play.Do("tap OnClick_WriteReviewButton"));
		Assert.Contains("[open] https://docs.google.com/forms/", Play.Do("tap OnClick_QuestionnairesButton"));

		// タイトルから来たのでタイトルへ戻る
		Play.Do("tap OnClick_BackButton");
		Assert.Equal("S1_Title", UnityPlayer.CurrentScene);
	}

	[Fact]
	public void SoundSwitchedOffStaysOffAfterARestart()
	{
		string dir = Play.NewDataDir();
		Play.Boot(dir);
		// Defaults on a fresh data directory are 0.8 for BGM and 1.0 for SE.
		Assert.Equal(0.8f, SoundManager.Instance.bgmVolume);
		Assert.Equal(1.0f, SoundManager.Instance.seVolume);
		Play.Do("tap OnClick_AgreeButton", "tap OnClick_OthersButton", "press Canvas/BgmOffButton", "press Canvas/SeOffButton");

		// 再起動: 保存したオフが音量に戻り、オンのボタンが押せる
		Play.Boot(dir);
		Assert.Equal(0f, SoundManager.Instance.bgmVolume);
		Assert.Equal(0f, SoundManager.Instance.seVolume);
		Play.Do("tap OnClick_OthersButton");
		string screen = UnityPlayer.Show();
		Assert.Contains("Canvas/BgmOnButton", screen);
		Assert.Contains("Canvas/SeOnButton", screen);
		Play.Do("press Canvas/BgmOnButton");
		// Switching BGM back on restores the 0.8 default, not 1.
		Assert.Equal(0.8f, SoundManager.Instance.bgmVolume);
	}

	[Fact]
	public void AdtechStudioSendsADictionaryAsJson()
	{
		// Console.Out is redirected so the plugin's printed bridge call can be captured, and it is
		// restored in finally so later tests keep the real console.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			AdtechStudioPlugin.send("level", new Dictionary<string, string> { { "turn", "12" } });
		}
		finally
		{
			Console.SetOut(console);
		}
		// The dictionary is serialised as compact JSON and passed after the event name.
		Assert.Contains("AdtechStudioSDKUnityBridge.sendEventJson(level, {\"turn\":\"12\"})", output.ToString());
	}
}
