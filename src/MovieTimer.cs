/*
 * Gates a reward-video button behind either a cooldown clock or a remaining-turn count, both kept
 * in the shared GameData instance. Start seeds whichever GameData value the chosen mode needs when
 * it is unset. Update then runs every frame and reads that value. While waiting, it disables the
 * button and shows the time or turns left. Once the wait is over, it enables the button and shows
 * the reward points from GameReward.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
public class MovieTimer : MonoBehaviour {

	#region フィールド・プロパティ
	public enum CountDownType {
		Time,
		Turn,
	};

	///広告視聴後の待ち時間
	private const int showMovieSpan = 900;

	///動画広告表示までのターン数
	private const int canShowMovieTurn = 3;

	///動画のカウントダウン方式
	public CountDownType countDownType;

	///コンポーネント参照
	public Button MovieButton;
	public Text MoviewText;

	private List<Button> buttonList;
	#endregion


	////////////////////////////////////////////////////////////////////
	//初期化
	////////////////////////////////////////////////////////////////////
	void Start () {
		switch(this.countDownType) {
		case CountDownType.Time:
			if(!GameData.Instance.PreShowMovieTime.HasValue) {
				// Backdating the last show by the full span makes the cooldown already expired, so
				// the button is usable on the first run.
				GameData.Instance.PreShowMovieTime = DateTime.Now.AddSeconds(-showMovieSpan);
			}
			break;
		case CountDownType.Turn:
			// A negative count is treated as unset and reset to 3 turns.
			if(GameData.Instance.ShowMovieRemainTurn < 0) {
				GameData.Instance.ShowMovieRemainTurn = canShowMovieTurn;
			}
			break;
		}
	}


	////////////////////////////////////////////////////////////////////
	//更新
	////////////////////////////////////////////////////////////////////
	void Update() {
		switch(this.countDownType) {

		case CountDownType.Time: 
		{
			// The result is the time left until the last show plus 900 seconds. For a show 630
			// seconds ago, that leaves 270 seconds, so the label reads Minutes 04 and Seconds 30.
			TimeSpan timeSpan = GameData.Instance.PreShowMovieTime.Value.AddSeconds(showMovieSpan) - System.DateTime.Now;

			if(0 < timeSpan.TotalSeconds) {
				// The flag is only written when it changes, rather than every frame.
				if(this.MovieButton.interactable) {
					this.MovieButton.interactable = false;
				}
				this.MoviewText.text = "あと " + timeSpan.Minutes.ToString("00") + " : " + timeSpan.Seconds.ToString("00");
			}
			else {
				if(!this.MovieButton.interactable) {
					this.MovieButton.interactable = true;
				}
				this.MoviewText.text = GameReward.GetMovieRewardPoint().ToString() + "ポイント"; 
			}
		}
		break;

		case CountDownType.Turn:
		{
			// Unlike Start, a count of zero or below here unlocks the button.
			if(GameData.Instance.ShowMovieRemainTurn <= 0) {
				if(!this.MovieButton.interactable) {
					this.MovieButton.interactable = true;
				}
				this.MoviewText.text = GameReward.GetMovieRewardPoint().ToString() + "ポイント"; 
			}
			else {
				if(this.MovieButton.interactable) {
					this.MovieButton.interactable = false;
				}
				this.MoviewText.text = "あと " + GameData.Instance.ShowMovieRemainTurn + "ターン"; 
			}
		}
		break;
		}


	}

}
