/*
 * Runs the headless player for the tests. NewDataDir makes a unique empty folder, Boot starts at
 * the logo scene and requires the title, and Do runs commands in order, failing on any error or
 * press message. The assembly attribute stops tests from running at once against the shared
 * player.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// テスト用: 新しいデータフォルダでプレイヤーを起動し、人と同じ操作でゲームを進める
/// </summary>
public static class Play
{
	public static GameData Data { get { return SingletonMonoBehaviour<GameData>.Instance; } }

	public static string NewDataDir()
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	// 起動してタイトル画面まで
	public static string Boot(string dir = null)
	{
		UnityPlayer.Start("S0_Logo", dir ?? NewDataDir());
		Assert.Equal("S1_Title", UnityPlayer.CurrentScene);
		return UnityPlayer.Show();
	}

	// 規約に同意し、新しくはじめて初期メンバーを決め、メイン画面まで
	public static string NewGame(string dir = null)
	{
		dir = dir ?? NewDataDir();
		Boot(dir);
		Do("tap OnClick_AgreeButton", "tap OnClick_NewGameButton", "tap OnClick_SkipButton",
			"tap OnClick_StartWithThisMemberButton", "tap OnClick_Member 1", "tap OnClick_YesButton");
		Assert.Equal("S4_Main", UnityPlayer.CurrentScene);
		return dir;
	}

	// 操作を順に行い、最後の出力を返す
	public static string Do(params string[] commands)
	{
		string output = "";
		foreach (string command in commands)
		{
			// Only the last output is kept, but every command is checked.
			output = UnityPlayer.Run(command);
			Assert.DoesNotContain("[error]", output);
			Assert.DoesNotContain("[press]", output);
		}
		return output;
	}
}
