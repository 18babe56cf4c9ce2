/// <summary>
/// 動画視聴と SNS シェアの報酬 (ポイントはその日のログインボーナスの補正率を掛ける)
/// </summary>
public static class GameReward
{
	// 動画視聴で獲得するポイント
	private const int MovieRewardPoint = 100;
	// SNSシェアで獲得するポイント
	private const int SnsSharePoint = 50;
	// SNSシェアで獲得するちゅうせん券
	private const int SnsShareTicket = 1;

	/// <summary>
	/// 動画視聴で獲得するポイント
	/// </summary>
	public static int GetMovieRewardPoint()
	{
		// The base of 100 is scaled by today's movie rate, and the cast to int drops the fraction:
		// a rate of 1.5 gives 150, and 1.255 gives 125.
		return (int)(MovieRewardPoint * getTodayLoginBonus().BonusRateMovie);
	}

	/// <summary>
	/// SNSシェアで獲得するポイント
	/// </summary>
	public static int GetSnsSharePoint()
	{
		// The same rule applies with a base of 50: a rate of 1.5 gives 75, and 1.33 gives 66.
		return (int)(SnsSharePoint * getTodayLoginBonus().BonusRateSns);
	}

	/// <summary>
	/// SNSシェアで獲得するちゅうせん券
	/// </summary>
	public static int GetSnsShareTicket()
	{
		return SnsShareTicket;
	}

	// 今日のログインボーナス (経過日数が表より長ければ最後の行)
	private static LoginBonusEntity getTodayLoginBonus()
	{
		var loginBonusList = SingletonMonoBehaviour<DbData>.Instance.LoginBonusList;
		int elapsedDay = SingletonMonoBehaviour<GameData>.Instance.ElapsedDay;
		// With 7 rows, day 3 reads row 3 and day 10 falls back to row 6. The table needs at least
		// one row.
		return elapsedDay < loginBonusList.Count ? loginBonusList[elapsedDay] : loginBonusList[loginBonusList.Count - 1];
	}
}
