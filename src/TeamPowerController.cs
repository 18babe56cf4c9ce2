/*
 * Shows a team's overall rating and its four sub-ratings (knock, mobility, defense, pitcher) as
 * text, a letter-grade icon and animated bars. DisplayTeamPower first picks fielder, pitcher and
 * sub lists for the requested team. These come from GameData for the player's and CPU teams, or
 * are sorted out of database enemy entries by batting order. It then passes the lists to
 * GameDataCalculate, floors the sub-ratings and writes the text. SetTotalPowerImage maps the total
 * to a grade sprite. Each bar is a named cover object that iTween slides right in proportion to
 * its rating out of 1000.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class TeamPowerController : MonoBehaviour {
	// 表示するチーム
	public int TeamType;

	/// <summary>
	/// 画面ごとの表示するチーム (DisplayTeamPower の引数)
	/// </summary>
	public static class DisplayType {
		/// <summary>
		/// The player's own team uses GameData's main lists, while MyTeamCombi uses the
		/// MyTeam-prefixed lists.
		/// </summary>
		public const int MainScene = (int)GameDataCalculate.TeamType.MyTeam;
		public const int MyTeamScene = (int)GameDataCalculate.TeamType.MyTeamCombi;
	}

	// チーム総合評価表示画像
	public Image PowerImage;
	// チーム総合評価テキスト
	public Text TeamPowerValue;
	// チームミート評価テキスト
	public Text KnockPowerValue;
	// チーム機動評価テキスト
	public Text MobilityPowerValue;
	// チーム守備評価テキスト
	public Text DefensePowerValue;
	// チーム投手評価テキスト
	public Text PitcherPowerValue;
	//バー初期位置
	private bool setTeamBarPosition;
	//バー初期位置
	private Vector3 currentBarPosition;

	/// <summary>
	/// チームパワーの表示
	/// </summary>
	/// <param name="teamType">Team type.</param>
	public void DisplayTeamPower(int teamType) {
		// These empty lists are filled only in the enemy case. The other cases replace them with
		// GameData's lists.
		List<MemberData> fielderList = new List<MemberData>();
		List<MemberData> pitcherList = new List<MemberData>();
		List<MemberData> subList = new List<MemberData>();
		switch (teamType) {
		case (int)GameDataCalculate.TeamType.MyTeam:
			fielderList = SingletonMonoBehaviour<GameData>.Instance.FielderList;
			pitcherList = SingletonMonoBehaviour<GameData>.Instance.PitcherList;
			subList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
			break;
		case (int)GameDataCalculate.TeamType.MyTeamCombi:
			fielderList = SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList;
			pitcherList = SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList;
			subList = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List;
			break;
		case (int)GameDataCalculate.TeamType.EnemyTeam:
			List<EnemyEntity> enemyTeamList = SingletonMonoBehaviour<DbData>.Instance.getEnemyTeamList(SingletonMonoBehaviour<GameData>.Instance.EnemyTeamId);
			int cnt = 0;
			// Covers batting orders 1 to 17 and takes the first entry with each order. Orders 1–9
			// become fielders, 10–12 pitchers and 13–17 subs. An order with no matching entry is
			// skipped, so the lists can come out shorter. For example, BattingOrder 10 gives j =
			// 9, which goes to pitcherList.
			for (int j = 0; j < 17; j++) {
				foreach (EnemyEntity enemy in enemyTeamList) {
					if (enemy.BattingOrder == j + 1) {
						// ポジションに合わせてリストを振り分ける
						if (j < 9) {
							fielderList.Add(new MemberData(enemy));
						} else if (j < 12) {
							pitcherList.Add(new MemberData(enemy));
						} else {
							subList.Add(new MemberData(enemy));
						}
						cnt++;
						break;
					}
				}
			}
			break;
		// Any other teamType, including unknown values, falls back to the CPU lists.
		default:
			fielderList = SingletonMonoBehaviour<GameData>.Instance.CpuFielderList;
			pitcherList = SingletonMonoBehaviour<GameData>.Instance.CpuPitcherList;
			subList = SingletonMonoBehaviour<GameData>.Instance.CpuSubList;
			break;
		}

		double totalPower;
		double knockPower;
		double mobilitpyPower;
		double defensePower;
		double pitcherPower;

		// Both own-team variants are rated as MyTeam. Every other type, the CPU default included,
		// is rated as EnemyTeam.
		switch (teamType) {
		case (int)GameDataCalculate.TeamType.MyTeam:
		case (int)GameDataCalculate.TeamType.MyTeamCombi:
			// 総合評価の算出
			totalPower = GameDataCalculate.CalculateTeamPower(fielderList, pitcherList, subList, GameDataCalculate.TeamType.MyTeam, true);
			// The total is shown unfloored, while the four sub-ratings below are floored before
			// display.
			TeamPowerValue.text = totalPower.ToString();
			knockPower = Math.Floor(GameDataCalculate.GetKnockPower(fielderList, subList, GameDataCalculate.TeamType.MyTeam, true));
			mobilitpyPower = Math.Floor(GameDataCalculate.GetMobilityPower(fielderList, subList, GameDataCalculate.TeamType.MyTeam, true));
			defensePower = Math.Floor(GameDataCalculate.GetDefencePower(fielderList, subList, GameDataCalculate.TeamType.MyTeam, true));
			pitcherPower = Math.Floor(GameDataCalculate.GetPitcherPower(fielderList, pitcherList, GameDataCalculate.TeamType.MyTeam, true));
			break;
		default:
			totalPower = GameDataCalculate.CalculateTeamPower(fielderList, pitcherList, subList, GameDataCalculate.TeamType.EnemyTeam, true);
			TeamPowerValue.text = totalPower.ToString();
			knockPower = Math.Floor(GameDataCalculate.GetKnockPower(fielderList, subList, GameDataCalculate.TeamType.EnemyTeam, true));
			mobilitpyPower = Math.Floor(GameDataCalculate.GetMobilityPower(fielderList, subList, GameDataCalculate.TeamType.EnemyTeam, true));
			defensePower = Math.Floor(GameDataCalculate.GetDefencePower(fielderList, subList, GameDataCalculate.TeamType.EnemyTeam, true));
			pitcherPower = Math.Floor(GameDataCalculate.GetPitcherPower(fielderList, pitcherList, GameDataCalculate.TeamType.EnemyTeam, true));
			break;
		}
		
		// パワーの表示
		KnockPowerValue.text = knockPower.ToString();
		MobilityPowerValue.text = mobilitpyPower.ToString();
		DefensePowerValue.text = defensePower.ToString();
		PitcherPowerValue.text = pitcherPower.ToString();		
		
		// アイコン
		// 総合
		SetTotalPowerImage(PowerImage, totalPower, 0);
		// グラフ
		int resultKnockPower = System.Convert.ToInt32(knockPower);
		int resultMobilityPower = System.Convert.ToInt32(mobilitpyPower);
		int resultDefensePower = System.Convert.ToInt32(defensePower);
		int resultPitcherPower = System.Convert.ToInt32(pitcherPower);
		
		// Each cover is found by name across the scene, and the code then uses it directly.
		GameObject knockPowerGraph = GameObject.Find("KnockCover");
		RectTransform knockPowerGraphRect = knockPowerGraph.GetComponent<RectTransform>();
		GameObject mobilityPowerGraph = GameObject.Find("MobilityCover");
		RectTransform mobilityPowerGraphRect = mobilityPowerGraph.GetComponent<RectTransform>();
		GameObject defensePowerGraph = GameObject.Find("DefenseCover");
		RectTransform defensePowerGraphRect = defensePowerGraph.GetComponent<RectTransform>();
		GameObject pitcherPowerGraph = GameObject.Find("PitchingCover");
		RectTransform pitcherPowerGraphRect = pitcherPowerGraph.GetComponent<RectTransform>();
		
		if(!setTeamBarPosition) {
			// Only the knock cover's position is recorded. Its x is used as the origin for all
			// four bars.
			currentBarPosition = knockPowerGraphRect.localPosition;
			setTeamBarPosition = true;
		}
		float knockPowerGraphWidth = knockPowerGraphRect.rect.width;
		// The rating is read as a fraction of 1000. For example, a bar 200 wide with a rating of
		// 450 gives 0.45 × 200 = 90.
		float kinockPower = (float)((float)resultKnockPower / 1000);
		float kPower = knockPowerGraphWidth * kinockPower;
		float mobilityPowerGraphWidth = mobilityPowerGraphRect.rect.width;
		float mobilityPower = (float)((float)resultMobilityPower / 1000);
		float mPower = mobilityPowerGraphWidth * mobilityPower;
		float defensePowerGraphWidth = defensePowerGraphRect.rect.width;
		float defencePower = (float)((float)resultDefensePower / 1000);
		float dPower = defensePowerGraphWidth * defencePower;
		float pitcherPowerGraphWidth = pitcherPowerGraphRect.rect.width;
		float pitchingPower = (float)((float)resultPitcherPower / 1000);
		float pPower = pitcherPowerGraphWidth * pitchingPower;

		// Each bar moves to origin x plus its offset in local space over 2 seconds. In the example
		// above that is origin + 90.
		Hashtable knockPowerBarHash = iTween.Hash("x", currentBarPosition.x + kPower,"time", 2f, "islocal", true);
		iTween.MoveTo(knockPowerGraph, knockPowerBarHash);
		Hashtable mobilityPowerBarHash = iTween.Hash("x", currentBarPosition.x + mPower,"time", 2f, "islocal", true);
		iTween.MoveTo(mobilityPowerGraph, mobilityPowerBarHash);
		Hashtable defensePowerBarHash = iTween.Hash("x", currentBarPosition.x + dPower,"time", 2f, "islocal", true);
		iTween.MoveTo(defensePowerGraph, defensePowerBarHash);
		Hashtable pitcherPowerBarHash = iTween.Hash("x", currentBarPosition.x + pPower,"time", 2f, "islocal", true);
		iTween.MoveTo(pitcherPowerGraph, pitcherPowerBarHash);
	}

	/// <summary>
	/// 総合評価などの表示アイコン
	/// </summary>
	/// <param name="powerImage">Power Image</param>
	/// <param name="totalPower">Total Power</param>
	/// <param name="dispType">表示タイプ</param>
	public void SetTotalPowerImage(Image powerImage, double totalPower, int dispType) {

		// Each band includes its lower bound. On scale 0, a total of 575 falls in 550–599 and
		// loads Icon_C, and exactly 800 loads Icon_S. Any dispType other than 0 or 1 leaves the
		// sprite unchanged.
		switch (dispType) {
		case 0:
			if (totalPower < 300) {
				powerImage.sprite = Resources.Load<Sprite>("Sprites/Common/Icon/Icon_G");
			} else if (totalPower < 400) {
				powerImage.sprite = Resources.Load<Sprite>("Sprites/Common/Icon/Icon_F");
			} else if (totalPower < 500) {
				powerImage.sprite = Resources.Load<Sprite>("Sprites/Common/Icon/Icon_E");
			} else if (totalPower < 550) {
				powerImage.sprite = Resources.Load<Sprite>("Sprites/Common/Icon/Icon_D");
			} else if (totalPower < 600) {
				powerImage.sprite = Resources.Load<Sprite>("Sprites/Common/Icon/Icon_C");
			} else if (totalPower < 650) {
				powerImage.sprite = Resources.Load<Sprite>("Sprites/Common/Icon/Icon_B");
			} else if (totalPower < 800) {
				powerImage.sprite = Resources.Load<Sprite>("Sprites/Common/Icon/Icon_A");
			} else {
				powerImage.sprite = Resources.Load<Sprite>("Sprites/Common/Icon/Icon_S");
			}
			break;
		case 1: // 自動オーダー決定時
			// This scale uses bands of 10 above 40. For example, a total of 65 loads Icon_C, and
			// 90 or more loads Icon_S.
			if (totalPower < 20) {
				powerImage.sprite = Resources.Load<Sprite>("Sprites/Common/Icon/Icon_G");
			} else if (totalPower < 40) {
				powerImage.sprite = Resources.Load<Sprite>("Sprites/Common/Icon/Icon_F");
			} else if (totalPower < 50) {
				powerImage.sprite = Resources.Load<Sprite>("Sprites/Common/Icon/Icon_E");
			} else if (totalPower < 60) {
				powerImage.sprite = Resources.Load<Sprite>("Sprites/Common/Icon/Icon_D");
			} else if (totalPower < 70) {
				powerImage.sprite = Resources.Load<Sprite>("Sprites/Common/Icon/Icon_C");
			} else if (totalPower < 80) {
				powerImage.sprite = Resources.Load<Sprite>("Sprites/Common/Icon/Icon_B");
			} else if (totalPower < 90) {
				powerImage.sprite = Resources.Load<Sprite>("Sprites/Common/Icon/Icon_A");
			} else {
				powerImage.sprite = Resources.Load<Sprite>("Sprites/Common/Icon/Icon_S");
			}
			break;
		}
	}
}
