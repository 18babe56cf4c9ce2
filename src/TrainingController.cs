/*
 * Runs one training turn on the training screen. Start marks the scene in GameData, clears the end
 * flag and labels each menu with its training name and level. A menu click spends one turn of
 * stamina and rolls each stat of the chosen training row. Each success raises the whole team,
 * points are scaled by the login bonus, up to three raised stats are recorded for the main screen,
 * and GameData is saved. isButtonPressed locks the menu and back buttons, and IsEndTraining gates
 * the next button.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// 練習画面のコントローラー
/// </summary>
public class TrainingController : MonoBehaviour
{
	#region インスペクターから設定

	// 練習メニュー表示テキストリスト（練習名と練習レベル）
	public List<Text> TrainingTextList;

	// 練習結果ウィンドウ
	public GameObject ResultPanel;

	// 練習結果表示テキスト
	public Text ResultText;

	// 鮮度不足ウィンドウ
	public GameObject NoStaminaPanel;

	// 鮮度不足表示テキスト
	public Text NoStaminaText;

	#endregion

	#region フィールド

	// 練習で上がる能力の名前（TrainingEntityの能力の並び）
	private static readonly string[] statusNames = { "ミート", "パワー", "走力", "肩力", "守備力", "球速", "コントロール", "スタミナ", "変化球" };

	// ボタン押下フラグ
	private bool isButtonPressed;

	#endregion

	private void Start()
	{
		// 現在のシーンを練習画面に設定
		SingletonMonoBehaviour<GameData>.Instance.CurrentScenesId = (int)Constants.Scene.S5_Training;

		// 練習終了フラグをリセット
		SingletonMonoBehaviour<GameData>.Instance.IsEndTraining = false;
		SingletonMonoBehaviour<GameData>.Instance.Save();

		// 練習メニューに練習名と現在の練習レベルを表示
		for (int i = 0; i < ConstValue.TrainingTypeCount; i++)
		{
			// Menu i shows training id i+1 at the level stored in TrainingLevelList[i].
			var level = SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[i];
			this.TrainingTextList[i].text = SingletonMonoBehaviour<DbData>.Instance.getTrainigData(i + 1, level).Name + "練習 Lv" + level;
		}
	}

	#region onClickイベント

	/// <summary>
	/// 練習を行う（type は TrainingData.TrainingType の番号）
	/// </summary>
	public void OnClick_TrainingMenuButton(int type)
	{
		// Set before the stamina check so a quick second tap is ignored; it is cleared only on the
		// no-stamina path, so after a training both the menu and back buttons stay locked.
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// 鮮度が足りない場合は練習できない
		if (SingletonMonoBehaviour<GameData>.Instance.CurrentStamina < ConstValue.UseStaminaByTurn)
		{
			SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");
			this.NoStaminaText.text = "鮮度が足りません。（鮮度" + SingletonMonoBehaviour<GameData>.Instance.CurrentStamina + "、練習には" + ConstValue.UseStaminaByTurn + "必要）";
			this.NoStaminaPanel.SetActive(true);
			this.isButtonPressed = false;
			return;
		}

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(ConstValue.SeTraining);

		// 1ターン分の鮮度を消費
		SingletonMonoBehaviour<StaminaController>.Instance.MinusStamina(ConstValue.UseStaminaByTurn);

		// 練習レベルに応じた練習データ
		var level = SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[type];
		// The menu index is 0-based and training ids start at 1; upValues and degrees follow the
		// order of statusNames.
		var training = SingletonMonoBehaviour<DbData>.Instance.getTrainigData(type + 1, level);
		double[] upValues = { training.Meet, training.Power, training.Run, training.Throw, training.Defence, training.Speed, training.Controll, training.Stamina, training.BreakingBall };
		int[] degrees = { training.MeetDegree, training.PowerDegree, training.RunDegree, training.ThrowDegree, training.DefenceDegree, training.SpeedDegree, training.ControllDegree, training.StaminaDegree, training.BreakingBallDegree };

		var resultText = training.Name + "練習 Lv" + level + "\n";
		var upTextList = new List<string>();
		var upTypeList = new List<int>();
		var upIndexList = new List<int>();
		// Random.Range with int arguments returns 0–99, and a stat rises only when its degree
		// exceeds the roll: degree 70 succeeds on rolls 0–69 (70%), 0 never succeeds and 100
		// always does.
		for (int i = 0; i < upValues.Length; i++)
		{
			// 練習で鍛える能力ごとに、度合い（%）で上がるかを判定
			if (upValues[i] == 0 || degrees[i] <= UnityEngine.Random.Range(0, 100))
			{
				continue;
			}

			// チーム全員の能力を上げる（控えは補正係数をかける）
			updateTeamStatus(i, upValues[i]);

			upTextList.Add(statusNames[i] + "が" + upValues[i] + "上がった。");

			// メイン画面で光らせる表示タイプと列（変化球は先頭のスライダーの列）
			if (i < 5)
			{
				// Fielder columns 1–5 are meet through defence (i 0–4); pitcher columns are i-4,
				// so speed is 1, control 2, stamina 3 and breaking ball 4.
				upTypeList.Add((int)MemberFieldController.DisplayType.Fielder);
				upIndexList.Add(i + 1);
			}
			else
			{
				upTypeList.Add((int)MemberFieldController.DisplayType.Pitcher);
				upIndexList.Add(i - 4);
			}
		}

		// 上がった能力の数で練習結果を判定
		int point;
		// The tier depends only on how many stats rose: 0 is failure, 1 success, 2 great success
		// and 3 or more the top tier.
		switch (upTextList.Count)
		{
			case 0:
				resultText += "失敗…\n能力は上がらなかった。\n";
				point = ConstValue.TrainingFailedPoint;
				break;
			case 1:
				resultText += "成功！\n";
				point = ConstValue.TrainingSuccessPoint;
				break;
			case 2:
				resultText += "大成功！\n";
				point = ConstValue.TrainingSuperSuccessPoint;
				break;
			default:
				resultText += "超大成功！！\n";
				point = ConstValue.TrainingUltraSuccessPoint;
				break;
		}
		foreach (var x in upTextList)
		{
			resultText += x + "\n";
		}

		// 大成功以上は鮮度が回復
		if (2 <= upTextList.Count && SingletonMonoBehaviour<StaminaController>.Instance.AddStamina(ConstValue.AddStamina_TrainingSuperSuccess))
		{
			resultText += "鮮度が" + ConstValue.AddStamina_TrainingSuperSuccess + "回復！\n";
		}

		// ログインボーナス倍率を反映してポイントを獲得
		double loginBonusRateTraining = SingletonMonoBehaviour<GameData>.Instance.ElapsedDay < SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count ?
			SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<GameData>.Instance.ElapsedDay].BonusRateTraining :
			SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count - 1].BonusRateTraining;
		// LoginBonusList is indexed by ElapsedDay, clamped to the last row: with 7 rows, day 10
		// uses row 6. The cast drops fractions, so 15 at rate 1.5 gives 22 points, while
		// LastScoreBaseValue gets the unrounded 22.5.
		var getPoint = (int)(point * loginBonusRateTraining);
		if (getPoint != 0)
		{
			resultText += getPoint + "ポイント獲得。\n";
		}
		SingletonMonoBehaviour<GameData>.Instance.Point += getPoint;

		// 最終結果スコアの基礎値に加算
		SingletonMonoBehaviour<GameData>.Instance.LastScoreBaseValue += point * loginBonusRateTraining;

		// メイン画面で光らせる能力（使わない枠は-1）
		SingletonMonoBehaviour<GameData>.Instance.TrainingSuccess = 0 < upTextList.Count;
		// Only the first three raised stats are kept, in statusNames order, and empty slots get
		// -1.
		SingletonMonoBehaviour<GameData>.Instance.TrainingUpStatus1Type = 0 < upTypeList.Count ? upTypeList[0] : -1;
		SingletonMonoBehaviour<GameData>.Instance.TrainingUpStatus1Index = 0 < upIndexList.Count ? upIndexList[0] : -1;
		SingletonMonoBehaviour<GameData>.Instance.TrainingUpStatus2Type = 1 < upTypeList.Count ? upTypeList[1] : -1;
		SingletonMonoBehaviour<GameData>.Instance.TrainingUpStatus2Index = 1 < upIndexList.Count ? upIndexList[1] : -1;
		SingletonMonoBehaviour<GameData>.Instance.TrainingUpStatus3Type = 2 < upTypeList.Count ? upTypeList[2] : -1;
		SingletonMonoBehaviour<GameData>.Instance.TrainingUpStatus3Index = 2 < upIndexList.Count ? upIndexList[2] : -1;

		// 練習結果表示
		this.ResultText.text = resultText;
		this.ResultPanel.SetActive(true);

		// 練習終了（練習後はメニューを押せない）
		SingletonMonoBehaviour<GameData>.Instance.IsEndTraining = true;
		// Saved with IsEndTraining true so that the next button works for this result.
		SingletonMonoBehaviour<GameData>.Instance.Save();
	}

	/// <summary>
	/// 練習結果を閉じて次のシーンへ
	/// </summary>
	public void OnClick_NextButton()
	{
		// 練習前と遷移中は進めない
		if (!SingletonMonoBehaviour<GameData>.Instance.IsEndTraining)
			return;

		// 練習終了フラグを解除
		SingletonMonoBehaviour<GameData>.Instance.IsEndTraining = false;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

		// The next step is handed to a TrainingNextScenesProcess component that must be on the
		// same GameObject.
		gameObject.GetComponent<TrainingNextScenesProcess>().NextScenesProcess();
	}

	/// <summary>
	/// 練習せずにメイン画面へ戻る
	/// </summary>
	public void OnClick_BackButton()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");

		SceneUtil.SceneChange("S4_Main", 0.2f, Color.black);
	}

	#endregion

	// チーム全員の能力を上げる（index は TrainingEntity の能力の並び、変化球は全球種）
	private void updateTeamStatus(int index, double upValue)
	{
		// List order matters: fielders and pitchers get the full value, and the two sub-member
		// lists get it multiplied by the correction value.
		var teamList = new List<List<MemberData>>()
		{
			SingletonMonoBehaviour<GameData>.Instance.FielderList,
			SingletonMonoBehaviour<GameData>.Instance.PitcherList,
			SingletonMonoBehaviour<GameData>.Instance.SubMember1List,
			SingletonMonoBehaviour<GameData>.Instance.SubMember2List,
		};

		for (int i = 0; i < teamList.Count; i++)
		{
			// 控え（サブメンバー）は補正係数をかける
			var value = i < 2 ? upValue : upValue * ConstValue.TrainingSecondTeamTrainingCorrectValue;
			foreach (var member in teamList[i])
			{
				// Indexes 0–7 are cast straight to StatusType, so its first eight members must
				// follow statusNames' order; index 8 (breaking ball) raises every type from Slider
				// through Shoot.
				if (index < 8)
				{
					member.UpdateStatus((MemberEntity.StatusType)index, value);
				}
				else
				{
					for (int j = (int)MemberEntity.StatusType.Slider; j <= (int)MemberEntity.StatusType.Shoot; j++)
					{
						member.UpdateStatus((MemberEntity.StatusType)j, value);
					}
				}
			}
		}
	}
}
