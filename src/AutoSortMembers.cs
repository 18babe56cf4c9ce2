/*
 * Builds a team's lineup automatically from its whole roster and writes it back to the shared
 * GameData singleton. AutoSortStart pools the fielders, pitchers and both sub lists into
 * allMemberList. It then runs SelectPitcher, SelectFielder, SetSubMember and SetBattingOrder in
 * that order; each step takes the members it places off the front of the pool, so later steps only
 * see what earlier ones left. The top pitcher is kept in firstPitcher and joins the eight fielders
 * when the batting order is built. AutoSortWhenLeaveGrade3members instead edits the existing
 * teamType 0 lists, replacing Grade 3 members from the sub lists.
 */
using System.Collections.Generic;

public class AutoSortMembers {

	/// <summary>
	/// Working pool for AutoSortStart. It starts as the whole roster sorted by SerialId and shrinks
	/// as each step removes the members it places, so whatever is left after SetSubMember is
	/// written to no list.
	/// </summary>
	private List<MemberData> allMemberList;
	/// <summary>
	/// Holds the eight fielders chosen by SelectFielder, in the order their positions were
	/// assigned; SetBattingOrder appends firstPitcher so it holds the nine batters.
	/// </summary>
	private List<MemberData> fielderMemberList;
	/// <summary>
	/// The member with the highest pitcher power, given Position 0 and kept out of PitcherList so
	/// that it bats in the fielder list.
	/// </summary>
	private MemberData firstPitcher;
	/// <summary>
	/// Stored by AutoSortStart so every step writes to the matching GameData lists: 0 selects the
	/// plain lists, any other value the MyTeam lists.
	/// </summary>
	private int teamType;

	public AutoSortMembers () {
		
	}

	/// <summary>
	/// チームの選手を自動で並べ替える。0:対戦相手側、1:ユーザー側。
	/// </summary>
	/// <param name="teamType">Team type.</param>
	public void AutoSortStart(int teamType) {
		this.teamType = teamType;

		// The pool order is fielders, pitchers, SubMember1, SubMember2; the SerialId sort right
		// after puts the pool in SerialId order before any ranking.
		if (teamType == 0) {
			allMemberList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.FielderList);
			for(int i=0; i < SingletonMonoBehaviour<GameData>.Instance.PitcherList.Count; i++) {
				allMemberList.Add(SingletonMonoBehaviour<GameData>.Instance.PitcherList[i]);
			}
			for(int i=0; i < SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count; i++) {
				allMemberList.Add(SingletonMonoBehaviour<GameData>.Instance.SubMember1List[i]);
			}
			for(int i=0; i < SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count; i++) {
				allMemberList.Add(SingletonMonoBehaviour<GameData>.Instance.SubMember2List[i]);
			}
			allMemberList = SortBySerialId (allMemberList);
		} else {
			allMemberList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList);
			for(int i=0; i < SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList.Count; i++) {
				allMemberList.Add(SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList[i]);
			}
			for(int i=0; i < SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List.Count; i++) {
				allMemberList.Add(SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List[i]);
			}
			for(int i=0; i < SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Count; i++) {
				allMemberList.Add(SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List[i]);
			}
			allMemberList = SortBySerialId (allMemberList);
		}
			
		// Twelve is what the steps consume: SelectPitcher takes 1 + 3 members and SelectFielder 8,
		// each by reading allMemberList[0], so a smaller pool would run out. Below twelve nothing
		// is rearranged, but Save still runs.
		if (12 <= allMemberList.Count) {
			SelectPitcher ();
			SelectFielder ();
			SetSubMember ();
			SetBattingOrder ();
		}

		SingletonMonoBehaviour<GameData>.Instance.Save ();
	}

	/// <summary>
	/// Exchange sort into ascending SerialId, done in place on the passed list, which is also
	/// returned. Each position j is compared with every later i and swapped when i's SerialId is
	/// smaller; equal ids are not swapped. Example [5,3,4]: j=0 swaps with 3 to give [3,5,4], then
	/// j=1 swaps with 4 to give [3,4,5]. Lists of zero or one element come back unchanged.
	/// </summary>
	public List<MemberData> SortBySerialId(List<MemberData> list) {
		//serialIdが若い順にソートする
		for (int j = 0; j < list.Count - 1; j++) {
			for (int i = j + 1; i < list.Count; i++) {
				if (list [i].SerialId < list [j].SerialId) {
					// The swapped-in values are read from a fresh MemberDataDeepCopy of the
					// current list, built twice per swap, rather than from list itself. Both reads
					// happen before either write, so neither element is lost.
					MemberData tmp = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(list)[j];
					MemberData tmp2 = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(list)[i];
					list [j] = tmp2;
					list [i] = tmp;
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Ranks the pool by getPitcherTotalPower, highest first, using the same exchange pattern as
	/// SortBySerialId. The best member becomes firstPitcher and the next three become the pitcher
	/// list, all with Position 0.
	/// </summary>
	private void SelectPitcher() {
		List<MemberData> tmpList = new List<MemberData> ();
		for (int j = 0; j < allMemberList.Count - 1; j++) {
			for (int i = j + 1; i < allMemberList.Count; i++) {
				if (GameDataCalculate.getPitcherTotalPower (allMemberList [j]) < GameDataCalculate.getPitcherTotalPower (allMemberList [i])) {
					MemberData tmp = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(allMemberList)[j];
					MemberData tmp2 = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(allMemberList)[i];
					allMemberList [j] = tmp2;
					allMemberList [i] = tmp;
				}
			}
		}
		// firstPitcher is not put in tmpList; it reaches the saved data only through
		// SetBattingOrder.
		firstPitcher = allMemberList [0];
		firstPitcher.Position = 0;
		allMemberList.Remove (allMemberList [0]);
		// Removing index 0 each time makes the next-best pitcher the new front, so three
		// iterations take ranks 2 to 4.
		for (int l = 0; l < 3; l++) {
			tmpList.Add (allMemberList [0]);
			tmpList [l].Position = 0;
			allMemberList.Remove (allMemberList [0]);
		}
		// The new list replaces the old pitcher list outright.
		if (teamType == 0) {
			SingletonMonoBehaviour<GameData>.Instance.PitcherList = tmpList;
		} else {
			SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList = tmpList;
		}
	}
	/// <summary>
	/// Picks the eight strongest remaining members by getFielderTotalPower, then hands out
	/// positions one at a time. Each pass gives the best candidate for one StatusList entry its
	/// Position and removes them from the later passes.
	/// </summary>
	private void SelectFielder() {
		// Re-sorting by SerialId undoes the pitcher ranking, so the fielder ranking starts from a
		// known order.
		allMemberList = SortBySerialId (allMemberList);
		fielderMemberList = new List<MemberData> ();
		for (int j = 0; j < allMemberList.Count - 1; j++) {
			for (int i = j + 1; i < allMemberList.Count; i++) {
				if (GameDataCalculate.getFielderTotalPower (allMemberList [j]) < GameDataCalculate.getFielderTotalPower (allMemberList [i])) {
					MemberData tmp = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(allMemberList)[j];
					MemberData tmp2 = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(allMemberList)[i];
					allMemberList [j] = tmp2;
					allMemberList [i] = tmp;
				}
			}
		}
		List<MemberData> tmpList = new List<MemberData> ();
		for (int l = 0; l < 8; l++) {
			tmpList.Add (allMemberList [0]);
			allMemberList.Remove (allMemberList [0]);
		}
		// Pass order decides priority: the pass on StatusList[14] chooses among all eight, and
		// later passes choose among fewer. StatusList[19] is used for three passes in a row, so
		// the three best at it get Positions 7, 6 and 8 in that order. By pass 7 one member
		// remains, the inner loops do not run, and that member gets Position 1 whatever its
		// StatusList[15].
		for (int m = 0; m < 8; m++) {
			// Each pass restarts from SerialId order before ranking by its own entry.
			tmpList = SortBySerialId (tmpList);
			for (int j = 0; j < tmpList.Count - 1; j++) {
				for (int i = j + 1; i < tmpList.Count; i++) {

					double tmpPos = 0.0D;
					double tmpPos2 = 0.0D;

					switch (m) {
					case 0:
						tmpPos = tmpList [j].StatusList [14];
						tmpPos2 = tmpList [i].StatusList [14];
						break;
					case 1:
						tmpPos = tmpList [j].StatusList [17];
						tmpPos2 = tmpList [i].StatusList [17];
						break;
					case 2:
						tmpPos = tmpList [j].StatusList [18];
						tmpPos2 = tmpList [i].StatusList [18];
						break;
					case 3:
						tmpPos = tmpList [j].StatusList [16];
						tmpPos2 = tmpList [i].StatusList [16];
						break;
					case 4:
						tmpPos = (tmpList [j].StatusList [19]);
						tmpPos2 = (tmpList [i].StatusList [19]);
						break;
					case 5:
						tmpPos = (tmpList [j].StatusList [19]);
						tmpPos2 = (tmpList [i].StatusList [19]);
						break;
					case 6:
						tmpPos = (tmpList [j].StatusList [19]);
						tmpPos2 = (tmpList [i].StatusList [19]);
						break;
					case 7:
						tmpPos = tmpList [j].StatusList [15];
						tmpPos2 = tmpList [i].StatusList [15];
						break;
					}


					// Strict less-than: on equal values no swap is made.
					if (tmpPos < tmpPos2) {
						MemberData tmp = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(tmpList)[j];
						MemberData tmp2 = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(tmpList)[i];
						tmpList [j] = tmp2;
						tmpList [i] = tmp;
					}
				}
			}
			// tmpList[0] is the top of this pass's ranking; giving it the Position and then
			// removing it keeps any member from receiving two positions.
			switch (m) {
			case 0:
				tmpList [0].Position = 4;
				break;
			case 1:
				tmpList [0].Position = 3;
				break;
			case 2:
				tmpList [0].Position = 5;
				break;
			case 3:
				tmpList [0].Position = 2;
				break;
			case 4:
				tmpList [0].Position = 7;
				break;
			case 5:
				tmpList [0].Position = 6;
				break;
			case 6:
				tmpList [0].Position = 8;
				break;
			case 7:
				tmpList [0].Position = 1;
				break;
			}
			fielderMemberList.Add (tmpList [0]);
			tmpList.Remove (tmpList [0]);
		}

	}

	/// <summary>
	/// Fills the two sub lists from what the pitcher and fielder steps left, ranked by
	/// getFielderTotalPower after a SerialId reset: up to five get Position 10, then up to nine get
	/// Position 11.
	/// </summary>
	private void SetSubMember() {
		allMemberList = SortBySerialId (allMemberList);
		for (int j = 0; j < allMemberList.Count - 1; j++) {
			for (int i = j + 1; i < allMemberList.Count; i++) {
				if (GameDataCalculate.getFielderTotalPower (allMemberList [j]) < GameDataCalculate.getFielderTotalPower (allMemberList [i])) {
					MemberData tmp = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(allMemberList)[j];
					MemberData tmp2 = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(allMemberList)[i];
					allMemberList [j] = tmp2;
					allMemberList [i] = tmp;
				}
			}
		}

		List<MemberData> subMember1List = new List<MemberData> ();
		// The count check stops adding when the pool runs dry; once empty it stays empty, so l
		// always matches the index of the member just added. Example: a roster of 15 leaves 3, so
		// SubMember1 gets 3 and SubMember2 is set to an empty list.
		for (int l = 0; l < 5; l++) {
			if (0 < allMemberList.Count) {
				subMember1List.Add (allMemberList [0]);
				subMember1List [l].Position = 10;
				allMemberList.Remove (allMemberList [0]);
			}
		}
		if (teamType == 0) {
			SingletonMonoBehaviour<GameData>.Instance.SubMember1List = subMember1List;
		} else {
			SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List = subMember1List;
		}


		// Members after the fourteenth remaining one stay in allMemberList and are in none of the
		// saved lists.
		List<MemberData> subMember2List = new List<MemberData> ();
		for (int l = 0; l < 9; l++) {
			if (0 < allMemberList.Count) {
				subMember2List.Add (allMemberList [0]);
				subMember2List [l].Position = 11;
				allMemberList.Remove (allMemberList [0]);
			}
		}
		if (teamType == 0) {
			SingletonMonoBehaviour<GameData>.Instance.SubMember2List = subMember2List;
		} else {
			SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List = subMember2List;
		}
			
	}

	/// <summary>
	/// Orders the nine batters in three groups, each ranked by StatusList[0] + 3 × StatusList[1]
	/// after both values pass through CalculateAptitude with a different DbData group value:
	/// MiddleGroup for 3rd to 5th, TopGroup for 1st and 2nd, LastGroup for 6th to 9th. Example:
	/// adjusted values 50 and 20 score 110 and beat 70 and 10, which score 100.
	/// </summary>
	private void SetBattingOrder() {
		//野手改めてソート直す
		fielderMemberList.Add (firstPitcher);
		fielderMemberList = SortBySerialId (fielderMemberList);

		//3,4,5番にソートした野手を登録
		//同値の場合、serialIdの若い野手を先に登録
		List<MemberData> firstMember = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy (fielderMemberList);
		foreach (MemberData memberData in firstMember) {
			memberData.StatusList [0] = GameDataCalculate.CalculateAptitude (memberData.StatusList [0], SingletonMonoBehaviour<DbData>.Instance.getMember (memberData.SerialId).MiddleGroup);
			memberData.StatusList [1] = GameDataCalculate.CalculateAptitude (memberData.StatusList [1], SingletonMonoBehaviour<DbData>.Instance.getMember (memberData.SerialId).MiddleGroup);
		}
		for (int j = 0; j < firstMember.Count - 1; j++) {
			for (int i = j + 1; i < firstMember.Count; i++) {
				double val = firstMember [j].StatusList [0] + firstMember [j].StatusList [1] * 3; //打率だけだと打率の高い守備固めを最初に入れてしまう。
				double val2 = firstMember [i].StatusList [0] + firstMember [i].StatusList [1] * 3;
				if (val < val2) {
					MemberData tmp = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(firstMember)[j];
					MemberData tmp2 = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(firstMember)[i];
					firstMember [j] = tmp2;
					firstMember [i] = tmp;
				}
			}
		}
		// Keys are batting-order slots 1 to 9; serialIdList records who is already placed so that
		// later groups skip them.
		Dictionary<int, MemberData> battingOrderDic = new Dictionary<int, MemberData> ();
		List<int> serialIdList = new List<int> ();
		// The best score bats 4th, the second 3rd, the third 5th.
		battingOrderDic.Add (4, firstMember [0]);
		serialIdList.Add (firstMember [0].SerialId);
		battingOrderDic.Add (3, firstMember [1]);
		serialIdList.Add (firstMember [1].SerialId);
		battingOrderDic.Add (5, firstMember [2]);
		serialIdList.Add (firstMember [2].SerialId);

		//1,2番にソートした野手を登録
		List<MemberData> secondMember = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy (fielderMemberList);
		// Each group starts from a fresh copy of all nine and drops the SerialIds already placed,
		// leaving 6 here and 4 for the last group; the group sizes 3 + 2 + 4 add up to exactly
		// nine.
		foreach (int serialId in serialIdList) {
			for (int i = 0; i < secondMember.Count; i++) {
				if (serialId == secondMember [i].SerialId) {
					secondMember.Remove (secondMember [i]);
				}
			}
		}
		foreach (MemberData memberData in secondMember) {
			memberData.StatusList [0] = GameDataCalculate.CalculateAptitude (memberData.StatusList [0], SingletonMonoBehaviour<DbData>.Instance.getMember (memberData.SerialId).TopGroup);
			memberData.StatusList [1] = GameDataCalculate.CalculateAptitude (memberData.StatusList [1], SingletonMonoBehaviour<DbData>.Instance.getMember (memberData.SerialId).TopGroup);
		}
		for (int j = 0; j < secondMember.Count - 1; j++) {
			for (int i = j + 1; i < secondMember.Count; i++) {
				double val = secondMember [j].StatusList [0] + secondMember [j].StatusList [1] * 3;
				double val2 = secondMember [i].StatusList [0] + secondMember [i].StatusList [1] * 3;
				if (val < val2) {
					MemberData tmp = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(secondMember)[j];
					MemberData tmp2 = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(secondMember)[i];
					secondMember [j] = tmp2;
					secondMember [i] = tmp;
				}
			}
		}
		// The best two of the six bat 1st and 2nd.
		for (int l = 0; l < 2; l++) {
			battingOrderDic.Add (l + 1, secondMember [l]);
			serialIdList.Add (secondMember [l].SerialId);
		}

		//6,7,8,9番にソートした野手を登録
		List<MemberData> lastMember = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy (fielderMemberList);
		foreach (int serialId in serialIdList) {
			for (int i = 0; i < lastMember.Count; i++) {
				if (serialId == lastMember [i].SerialId) {
					lastMember.Remove (lastMember [i]);
				}
			}
		}
		foreach (MemberData memberData in lastMember) {
			memberData.StatusList [0] = GameDataCalculate.CalculateAptitude (memberData.StatusList [0], SingletonMonoBehaviour<DbData>.Instance.getMember (memberData.SerialId).LastGroup);
			memberData.StatusList [1] = GameDataCalculate.CalculateAptitude (memberData.StatusList [1], SingletonMonoBehaviour<DbData>.Instance.getMember (memberData.SerialId).LastGroup);
		}
		for (int j = 0; j < lastMember.Count - 1; j++) {
			for (int i = j + 1; i < lastMember.Count; i++) {
				double val = lastMember [j].StatusList [0] + lastMember [j].StatusList [1] * 3;
				double val2 = lastMember [i].StatusList [0] + lastMember [i].StatusList [1] * 3;
				if (val < val2) {
					MemberData tmp = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(lastMember)[j];
					MemberData tmp2 = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(lastMember)[i];
					lastMember [j] = tmp2;
					lastMember [i] = tmp;
				}
			}
		}
		// All four left after the first five are placed, in score order, as 6th to 9th.
		for (int l = 0; l < 4; l++) {
			battingOrderDic.Add (l + 6, lastMember [l]);
			serialIdList.Add (lastMember [l].SerialId);
		}

		//対象フィルダーのリストを作成、順に並べ替える
		List<MemberData> sortedFielderList = new List<MemberData> ();
		// Walks slots 1 to 9 and, for each, adds the fielderMemberList member with that SerialId,
		// so the saved fielder list is in batting order.
		for (int j = 1; j < battingOrderDic.Count + 1; j++) {
			foreach(MemberData memberData in fielderMemberList) {
				if (memberData.SerialId == battingOrderDic [j].SerialId) {
					sortedFielderList.Add (memberData);
				}
			}
		}
		if (teamType == 0) {
			SingletonMonoBehaviour<GameData>.Instance.FielderList = sortedFielderList;
		} else {
			SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList = sortedFielderList;
		}
	}

	//リーグ戦後、自動オーダーを組む時に使用
	//1.くずれ、エース　→　これらの選手は一人ずつの為、発生しない。
	//2.先発　→　代わりにsubmember1から選出	きわめて可能性が低い
	//3.リリーフ　→　代わりにsubmember1から選出
	//4.野手　→　代わりにsubmember1から選出、引退後につき禁止用
	public void AutoSortWhenLeaveGrade3members() {
		
		// Runs four passes in a fixed order: SubMember2, SubMember1, PitcherList, FielderList.
		// Each pass removes Grade 3 members, and the later passes refill gaps from the sub lists,
		// which are cleared of Grade 3 members before they serve as sources. subList is the list
		// the property returns and is changed in place, with no write-back.
		int pitConDown = 0;
		for (int k = 0; k < 4; k++) {
			List<MemberData> subList = new List<MemberData> ();
			switch (k) {
			case 0:
				subList = SingletonMonoBehaviour<GameData>.Instance.SubMember2List;
				break;
			case 1:
				subList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
				break;
			case 2:
				subList = SingletonMonoBehaviour<GameData>.Instance.PitcherList;
				break;
			case 3:
				subList = SingletonMonoBehaviour<GameData>.Instance.FielderList;
				break;
			}

			int loop;
			List<int> exceptGrade = new List<int>();
			switch (k) {
			case 0:
				loop = 0;
				foreach(MemberData memberData in subList) {
					if (memberData.Grade == 3) {
						exceptGrade.Add (loop);
					}
					loop++;
				}
				// Indices are collected first and removed from the highest down, so each RemoveAt
				// leaves the remaining indices valid; e.g. Grade 3 members at 1 and 3 are removed
				// as 3, then 1.
				for(int i = exceptGrade.Count - 1; i >= 0; i--) {
					subList.RemoveAt (exceptGrade[i]);
				}
				break;
			case 1:
				pitConDown = 0;
				loop = 0;
				foreach(MemberData memberData in subList) {
					if (memberData.Grade == 3) {
						exceptGrade.Add (loop);
					}
					loop++;
				}
				for(int i = exceptGrade.Count - 1; i >= 0; i--) {
					subList.RemoveAt (exceptGrade[i]);
					pitConDown++;
				}
				// One replacement per removed member is taken from the front of SubMember2, with
				// Position 10, until SubMember2 is empty.
				for(int i = 0; i < pitConDown; i++) {
					if (0 < SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count) {
						SingletonMonoBehaviour<GameData>.Instance.SubMember2List [0].Position = 10;
						subList.Add (SingletonMonoBehaviour<GameData>.Instance.SubMember2List [0]);
						SingletonMonoBehaviour<GameData>.Instance.SubMember2List.RemoveAt (0);
					}
				}
				break;
			case 2:
				pitConDown = 0;
				loop = 0;
				foreach(MemberData memberData in subList) {
					if (memberData.Grade == 3) {
						exceptGrade.Add (loop);
					}
					loop++;
				}
				for(int i = exceptGrade.Count - 1; i >= 0; i--) {
					subList.RemoveAt (exceptGrade[i]);
					pitConDown++;
				}
				// Each removed pitcher is replaced by the SubMember1 member with the highest
				// getPitcherTotalPower, and SubMember1 in turn takes SubMember2's front member.
				for(int i = 0; i < pitConDown; i++) {
					if (0 < SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count) {
						int index = 0;
						int loop2 = 0;
						double memberEval = 0.0D;
						foreach(MemberData memberData in SingletonMonoBehaviour<GameData>.Instance.SubMember1List) {
							double val = GameDataCalculate.getPitcherTotalPower (memberData);
							// The running best starts at 0.0 and needs a strictly greater value,
							// so the first of equal maxima wins, and if no value exceeds zero,
							// index stays 0.
							if (memberEval < val) {
								index = loop2;
								memberEval = val;
							}
							loop2++;
						}
						SingletonMonoBehaviour<GameData>.Instance.SubMember1List [index].Position = 0;
						subList.Add (SingletonMonoBehaviour<GameData>.Instance.SubMember1List [index]);
						SingletonMonoBehaviour<GameData>.Instance.SubMember1List.RemoveAt (index);

						if (0 < SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count) {
							SingletonMonoBehaviour<GameData>.Instance.SubMember2List [0].Position = 10;
							SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Add (SingletonMonoBehaviour<GameData>.Instance.SubMember2List [0]);
							SingletonMonoBehaviour<GameData>.Instance.SubMember2List.RemoveAt (0);
						}
					}
				}
				break;
			case 3:
				loop = 0;
				// ToArray iterates a snapshot: replacing subList[loop] through the indexer changes
				// the list, which would stop a foreach over the list itself. Replacements keep the
				// length, so loop stays aligned with the snapshot.
				foreach(MemberData memberData in subList.ToArray()) {
					if (memberData.Grade == 3) {
						// A Grade 3 member with Position 0 is replaced by PitcherList's first
						// member, who takes the slot and that Position. The best SubMember1
						// pitcher then refills PitcherList with the moved pitcher's old Position,
						// and SubMember2's front member refills SubMember1 with the promoted sub's
						// old Position.
						if (memberData.Position == 0 && 0 < SingletonMonoBehaviour<GameData>.Instance.PitcherList.Count) {
							int posCtrl = subList [loop].Position;
							int posCtrl2 = SingletonMonoBehaviour<GameData>.Instance.PitcherList [0].Position;
							SingletonMonoBehaviour<GameData>.Instance.PitcherList [0].Position = posCtrl;
							subList [loop] = SingletonMonoBehaviour<GameData>.Instance.PitcherList [0];
							SingletonMonoBehaviour<GameData>.Instance.PitcherList.RemoveAt (0);
							// With SubMember1 empty, PitcherList is left one shorter.
							if (0 < SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count) {
								int index = 0;
								int loop2 = 0;
								double memberEval = 0.0D;
								foreach(MemberData teamMemberData in SingletonMonoBehaviour<GameData>.Instance.SubMember1List) {
									double val = GameDataCalculate.getPitcherTotalPower (teamMemberData);
									if (memberEval < val) {
										index = loop2;
										memberEval = val;
									}
									loop2++;
								}

								int posCtrl3 = SingletonMonoBehaviour<GameData>.Instance.SubMember1List [index].Position;
								SingletonMonoBehaviour<GameData>.Instance.SubMember1List [index].Position = posCtrl2;
								SingletonMonoBehaviour<GameData>.Instance.PitcherList.Add (SingletonMonoBehaviour<GameData>.Instance.SubMember1List [index]);
								SingletonMonoBehaviour<GameData>.Instance.SubMember1List.RemoveAt (index);

								if (0 < SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count) {
									SingletonMonoBehaviour<GameData>.Instance.SubMember2List [0].Position = posCtrl3;
									SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Add (SingletonMonoBehaviour<GameData>.Instance.SubMember2List [0]);
									SingletonMonoBehaviour<GameData>.Instance.SubMember2List.RemoveAt (0);
								}
							}
						} else {
							// Other Grade 3 fielders, and Position 0 members when PitcherList is
							// empty, are replaced by the SubMember1 member with the highest
							// getFielderTotalPower, who takes the slot's Position. With SubMember1
							// empty, the Grade 3 member stays.
							if (0 < SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count) {
								int index = 0;
								int loop2 = 0;
								double memberEval = 0.0D;
								foreach(MemberData teamMemberData in SingletonMonoBehaviour<GameData>.Instance.SubMember1List) {
									double val = GameDataCalculate.getFielderTotalPower (teamMemberData);
									if (memberEval < val) {
										index = loop2;
										memberEval = val;
									}
									loop2++;
								}
								int posCtrl2 = subList [loop].Position;
								int posCtrl3 = SingletonMonoBehaviour<GameData>.Instance.SubMember1List [index].Position;
								SingletonMonoBehaviour<GameData>.Instance.SubMember1List [index].Position = posCtrl2;
								subList [loop] = SingletonMonoBehaviour<GameData>.Instance.SubMember1List [index];
								SingletonMonoBehaviour<GameData>.Instance.SubMember1List.RemoveAt (index);
								if (0 < SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count) {
									SingletonMonoBehaviour<GameData>.Instance.SubMember2List [0].Position = posCtrl3;
									SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Add (SingletonMonoBehaviour<GameData>.Instance.SubMember2List [0]);
									SingletonMonoBehaviour<GameData>.Instance.SubMember2List.RemoveAt (0);
								}
							}
						}
					}
					// loop advances for every member, replaced or not, keeping it equal to the
					// snapshot index.
					loop++;
				}
				break;
			default:
				break;
			}	
		}
	}
}
