/*
 * Raises each allowed status of a member by one limit-break step. The member's LimitterStatusList
 * holds 52 flags, four per status for 13 statuses. The first pass counts, per status, how many
 * leading flags are set. The second pass uses that count to copy the matching level value from the
 * member's master entry into StatusList and to set the flag for that step. A status is changed
 * only when IsCanUseSeasoning allows its StatusType.
 */
using System.Collections.Generic;
using UnityEngine;

public class LimitBreak{
	public LimitBreak()
	{

	}

	/// <summary>
	/// The member's SerialId must resolve through DbData.getMember. LimitterStatusList needs at
	/// least 52 entries and StatusList at least 13. The argument is written to and then returned.
	/// </summary>
	public MemberData CompulsoryExpExchange(MemberData updateMember)
	{
		// The master entry supplies four level values per status, for example Meet1 through Meet4.
		MemberEntity member = SingletonMonoBehaviour<DbData>.Instance.getMember (updateMember.SerialId);

		// Entry k holds the number of leading set flags for status k. The -1 fill is overwritten
		// for all 13 entries, since the pass below assigns each group a value from 0 to 3.
		List<int> seasoningCount = new List<int> ();

		for (int i = 0; i < 13; i++) {
			seasoningCount.Add (-1);
		}

		// シーズニング個数を数える
		int count = 0;
		// Flag i belongs to status i / 4 at step i % 4. For example, flag 21 is status 5, step 1.
		for (int i = 0; i < 52; i++) {
			if (updateMember.LimitterStatusList [i] == false) {
				// The first unset flag ends the count for its group. Flags after it in the same
				// group are ignored.
				seasoningCount [i / 4] = count;
				count = 0;

				// 現在地を現在の能力の最後に移動
				i += (4 - 1) - i % 4;
			} else {
				// 限界突破完了済みの場合
				if (i % 4 == 4 - 1) {
					seasoningCount [i / 4] = 3;
					count = 0;

					// 現在地を現在の能力の最後に移動
					i += (4 - 1) - i % 4;
				} else {
					count++;
				}
			}
		}


		// Status k uses flags 4k to 4k+3 and StatusList[k]. With a count of n, it takes level n+1
		// and sets flag 4k+n.
		for (int i = 0; i < 13; i++) {
			switch (i) {
			case 0: // ミート
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Meet)) {
					// Example: Meet flags T,T,F,F give a count of 2, so StatusList[0] becomes
					// Meet3 and flag 2 is set.
					switch (seasoningCount [i]) {
					case 0:
						updateMember.StatusList [i] = member.Meet1;
						updateMember.LimitterStatusList [0] = true;
						break;
					case 1:
						updateMember.StatusList [i] = member.Meet2;
						updateMember.LimitterStatusList [1] = true;
						break;
					case 2:
						updateMember.StatusList [i] = member.Meet3;
						updateMember.LimitterStatusList [2] = true;
						break;
					// For a fully set group, this writes Meet4 again and sets a flag that is
					// already true.
					case 3:
						updateMember.StatusList [i] = member.Meet4;
						updateMember.LimitterStatusList [3] = true;
						break;
					// Only values outside 0 to 3 land here, and the first pass never produces
					// them.
					default:
						break;
					}
				}
				break;

			case 1: // パワー
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Power)) {
					switch (seasoningCount [i]) {
					case 0:
						updateMember.StatusList [i] = member.Power1;
						updateMember.LimitterStatusList [4] = true;
						break;
					case 1:
						updateMember.StatusList [i] = member.Power2;
						updateMember.LimitterStatusList [5] = true;
						break;
					case 2:
						updateMember.StatusList [i] = member.Power3;
						updateMember.LimitterStatusList [6] = true;
						break;
					case 3:
						updateMember.StatusList [i] = member.Power4;
						updateMember.LimitterStatusList [7] = true;
						break;
					default:
						break;
					}
				}
				break;

			case 2: // 走力
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Run)) {
					switch (seasoningCount [i]) {
					case 0:
						updateMember.StatusList [i] = member.Run1;
						updateMember.LimitterStatusList [8] = true;
						break;
					case 1:
						updateMember.StatusList [i] = member.Run2;
						updateMember.LimitterStatusList [9] = true;
						break;
					case 2:
						updateMember.StatusList [i] = member.Run3;
						updateMember.LimitterStatusList [10] = true;
						break;
					case 3:
						updateMember.StatusList [i] = member.Run4;
						updateMember.LimitterStatusList [11] = true;
						break;
					default:
						break;
					}
				}
				break;

			// Throw is status 3, so it uses flags 12 to 15 and StatusList[3].
			case 3: // 肩力
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Throw)) {
					switch (seasoningCount [i]) {
					case 0:
						updateMember.StatusList [i] = member.Throw1;
						updateMember.LimitterStatusList [12] = true;
						break;
					case 1:
						updateMember.StatusList [i] = member.Throw2;
						updateMember.LimitterStatusList [13] = true;
						break;
					case 2:
						updateMember.StatusList [i] = member.Throw3;
						updateMember.LimitterStatusList [14] = true;
						break;
					case 3:
						updateMember.StatusList [i] = member.Throw4;
						updateMember.LimitterStatusList [15] = true;
						break;
					default:
						break;
					}
				}
				break;

			case 4: // 守備
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Defense)) {
					switch (seasoningCount [i]) {
					case 0:
						updateMember.StatusList [i] = member.Defensive1;
						updateMember.LimitterStatusList [16] = true;
						break;
					case 1:
						updateMember.StatusList [i] = member.Defensive2;
						updateMember.LimitterStatusList [17] = true;
						break;
					case 2:
						updateMember.StatusList [i] = member.Defensive3;
						updateMember.LimitterStatusList [18] = true;
						break;
					case 3:
						updateMember.StatusList [i] = member.Defensive4;
						updateMember.LimitterStatusList [19] = true;
						break;
					default:
						break;
					}
				}
				break;

			// Speed is status 5. A count of 1 sets StatusList[5] to Speed2 and flag 21.
			case 5: // 球速
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Speed)) {
					switch (seasoningCount [i]) {
					case 0:
						updateMember.StatusList [i] = member.Speed1;
						updateMember.LimitterStatusList [20] = true;
						break;
					case 1:
						updateMember.StatusList [i] = member.Speed2;
						updateMember.LimitterStatusList [21] = true;
						break;
					case 2:
						updateMember.StatusList [i] = member.Speed3;
						updateMember.LimitterStatusList [22] = true;
						break;
					case 3:
						updateMember.StatusList [i] = member.Speed4;
						updateMember.LimitterStatusList [23] = true;
						break;
					default:
						break;
					}
				}
				break;

			case 6: // コントロール
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Control)) {
					switch (seasoningCount [i]) {
					case 0:
						updateMember.StatusList [i] = member.Control1;
						updateMember.LimitterStatusList [24] = true;
						break;
					case 1:
						updateMember.StatusList [i] = member.Control2;
						updateMember.LimitterStatusList [25] = true;
						break;
					case 2:
						updateMember.StatusList [i] = member.Control3;
						updateMember.LimitterStatusList [26] = true;
						break;
					case 3:
						updateMember.StatusList [i] = member.Control4;
						updateMember.LimitterStatusList [27] = true;
						break;
					default:
						break;
					}
				}
				break;

			case 7: // スタミナ
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Stamina)) {
					switch (seasoningCount [i]) {
					case 0:
						updateMember.StatusList [i] = member.Stamina1;
						updateMember.LimitterStatusList [28] = true;
						break;
					case 1:
						updateMember.StatusList [i] = member.Stamina2;
						updateMember.LimitterStatusList [29] = true;
						break;
					case 2:
						updateMember.StatusList [i] = member.Stamina3;
						updateMember.LimitterStatusList [30] = true;
						break;
					case 3:
						updateMember.StatusList [i] = member.Stamina4;
						updateMember.LimitterStatusList [31] = true;
						break;
					default:
						break;
					}
				}
				break;

			// Slider is status 8, using flags 32 to 35.
			case 8: // スライダー
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Slider)) {
					switch (seasoningCount [i]) {
					case 0:
						updateMember.StatusList [i] = member.Slider1;
						updateMember.LimitterStatusList [32] = true;
						break;
					case 1:
						updateMember.StatusList [i] = member.Slider2;
						updateMember.LimitterStatusList [33] = true;
						break;
					case 2:
						updateMember.StatusList [i] = member.Slider3;
						updateMember.LimitterStatusList [34] = true;
						break;
					case 3:
						updateMember.StatusList [i] = member.Slider4;
						updateMember.LimitterStatusList [35] = true;
						break;
					default:
						break;
					}
				}
				break;

			case 9: // カーブ
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Curve)) {
					switch (seasoningCount [i]) {
					case 0:
						updateMember.StatusList [i] = member.Curve1;
						updateMember.LimitterStatusList [36] = true;
						break;
					case 1:
						updateMember.StatusList [i] = member.Curve2;
						updateMember.LimitterStatusList [37] = true;
						break;
					case 2:
						updateMember.StatusList [i] = member.Curve3;
						updateMember.LimitterStatusList [38] = true;
						break;
					case 3:
						updateMember.StatusList [i] = member.Curve4;
						updateMember.LimitterStatusList [39] = true;
						break;
					default:
						break;
					}
				}
				break;

			case 10: // フォーク
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Fork)) {
					switch (seasoningCount [i]) {
					case 0:
						updateMember.StatusList [i] = member.Fork1;
						updateMember.LimitterStatusList [40] = true;
						break;
					case 1:
						updateMember.StatusList [i] = member.Fork2;
						updateMember.LimitterStatusList [41] = true;
						break;
					case 2:
						updateMember.StatusList [i] = member.Fork3;
						updateMember.LimitterStatusList [42] = true;
						break;
					case 3:
						updateMember.StatusList [i] = member.Fork4;
						updateMember.LimitterStatusList [43] = true;
						break;
					default:
						break;
					}
				}
				break;

			// Sinker is status 11, using flags 44 to 47.
			case 11: // シンカー
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Sinker)) {
					switch (seasoningCount [i]) {
					case 0:
						updateMember.StatusList [i] = member.Sinker1;
						updateMember.LimitterStatusList [44] = true;
						break;
					case 1:
						updateMember.StatusList [i] = member.Sinker2;
						updateMember.LimitterStatusList [45] = true;
						break;
					case 2:
						updateMember.StatusList [i] = member.Sinker3;
						updateMember.LimitterStatusList [46] = true;
						break;
					case 3:
						updateMember.StatusList [i] = member.Sinker4;
						updateMember.LimitterStatusList [47] = true;
						break;
					default:
						break;
					}
				}
				break;

			// Shoot is the last status, 12. Its flags 48 to 51 are the final four of the 52
			// scanned in the first pass.
			case 12: // シュート
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Shoot)) {
					switch (seasoningCount [i]) {
					case 0:
						updateMember.StatusList [i] = member.Shoot1;
						updateMember.LimitterStatusList [48] = true;
						break;
					case 1:
						updateMember.StatusList [i] = member.Shoot2;
						updateMember.LimitterStatusList [49] = true;
						break;
					case 2:
						updateMember.StatusList [i] = member.Shoot3;
						updateMember.LimitterStatusList [50] = true;
						break;
					case 3:
						updateMember.StatusList [i] = member.Shoot4;
						updateMember.LimitterStatusList [51] = true;
						break;
					default:
						break;
					}
				}
				break;

			default:
				break;
			}
		}

		// Each allowed status has moved at most one step; a status that was already complete keeps
		// its fourth level.
		return updateMember;
	}
}
