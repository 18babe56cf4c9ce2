/*
 * Advances and resets the state of a turn-based team game held in the GameData singleton, reading
 * fixed tables from DbData. A turn step ages the scout list, rolls rot on team members unless a
 * match scene already did, rolls new scout members, coaches and managers, and posts limit-break
 * notices. It then moves Turn, counts down timers and saves. Other entry points grant one member,
 * feed campaign members into the scouting pool, enroll April members, graduate and promote grades,
 * build default or first-run data, and carry chosen fields across a DataClear. ScoutList and
 * ScoutMemberElapsedTurnList stay index-aligned: each insert or removal here touches both.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Holds no state of its own; every method reads and writes the GameData and DbData singletons, so
/// each call changes the shared game at once.
/// </summary>
public static class GameDataUpdate {

	/// <summary>
	/// Advances one turn without any lottery, rot roll or scout aging; NextTurnWithLogic is the
	/// path that runs those as well.
	/// </summary>
	public static void NextTurn(){
		// ターンのカウントを進める
		SingletonMonoBehaviour<GameData>.Instance.Turn++;
		// Both countdowns stop at 0. A movie count of -1 (just watched) stays for MovieTimer.
		if( 0 < SingletonMonoBehaviour<GameData>.Instance.EnterClubroomRemainTurn ){
			SingletonMonoBehaviour<GameData>.Instance.EnterClubroomRemainTurn--;
		}
		if( 0 < SingletonMonoBehaviour<GameData>.Instance.ShowMovieRemainTurn ){
			SingletonMonoBehaviour<GameData>.Instance.ShowMovieRemainTurn--;
		}

		// チュートリアルが読まれたかのチェックをつける。
		SingletonMonoBehaviour<GameData>.Instance.IsReadTutorialThisTurn = false;

		// ゲーム情報を保存する。
		SingletonMonoBehaviour<GameData>.Instance.Save();
	}

	/// <summary>
	/// Full turn step. The order matters: expired scouts are pruned before addMember prepends new
	/// ones, so fresh entries are not aged in the turn they appear. Every roll also sees the old
	/// Turn, because Turn is raised only after them.
	/// </summary>
	public static void NextTurnWithLogic(){
		Debug.Log("Call NextTurnWithLogic");
		// Aging runs only when scouts exist; with an empty ScoutList the elapsed-turn list is left
		// untouched.
		if( 0 < SingletonMonoBehaviour<GameData>.Instance.ScoutList.Count ){
			updateScoutMemberElapsedTurn();
		}
		
		// A match scene can run the rot check itself and set this flag; the flag is consumed here
		// so rot is rolled once for the turn, not twice.
		if( !SingletonMonoBehaviour<GameData>.Instance.IsCheckRotInMatchScene ) CheckRot();
		else SingletonMonoBehaviour<GameData>.Instance.IsCheckRotInMatchScene = false;

		// Each of these draws judges unlocks against the current, not yet incremented, Turn.
		addMember();
		addCoach();
		addManager();
		// Reads and then empties the pending limit-break lists, so each pending entry is reported
		// once.
		setLimitBreakInfomation();

		// ターンのカウントを進める
		SingletonMonoBehaviour<GameData>.Instance.Turn++;
		if( 0 < SingletonMonoBehaviour<GameData>.Instance.EnterClubroomRemainTurn ){
			SingletonMonoBehaviour<GameData>.Instance.EnterClubroomRemainTurn--;
		}
		if( 0 < SingletonMonoBehaviour<GameData>.Instance.ShowMovieRemainTurn ){
			SingletonMonoBehaviour<GameData>.Instance.ShowMovieRemainTurn--;
		}

		// チュートリアルが読まれたかのチェックをつける。
		SingletonMonoBehaviour<GameData>.Instance.IsReadTutorialThisTurn = false;

		// ゲーム情報を保存する。
		SingletonMonoBehaviour<GameData>.Instance.Save();
	}
	
	/// <summary>
	/// Jumps skipTurn turns at once. The scout, rot and lottery steps still run a single time,
	/// before the jump, whatever skipTurn is.
	/// </summary>
	public static void NextTurn( int skipTurn ){
		if( 0 < SingletonMonoBehaviour<GameData>.Instance.ScoutList.Count ){
			updateScoutMemberElapsedTurn();
		}
		
		if( !SingletonMonoBehaviour<GameData>.Instance.IsCheckRotInMatchScene ) CheckRot();
		else SingletonMonoBehaviour<GameData>.Instance.IsCheckRotInMatchScene = false;

		addMember();
		addCoach();
		addManager();
		setLimitBreakInfomation();

		// ターンのカウントを進める
		SingletonMonoBehaviour<GameData>.Instance.Turn = SingletonMonoBehaviour<GameData>.Instance.Turn + skipTurn;
		// Clamps the countdown at 0: remaining 3 with skipTurn 5 gives 0, remaining 5 with
		// skipTurn 2 gives 3. ShowMovieRemainTurn is not counted down on this path.
		if( 0 < SingletonMonoBehaviour<GameData>.Instance.EnterClubroomRemainTurn ){
			if( 0 <= (SingletonMonoBehaviour<GameData>.Instance.EnterClubroomRemainTurn - skipTurn) ){
				SingletonMonoBehaviour<GameData>.Instance.EnterClubroomRemainTurn = SingletonMonoBehaviour<GameData>.Instance.EnterClubroomRemainTurn - skipTurn;
			}
			else{
				SingletonMonoBehaviour<GameData>.Instance.EnterClubroomRemainTurn = 0;
			}
		}

		// チュートリアルが読まれたかのチェックをつける。
		SingletonMonoBehaviour<GameData>.Instance.IsReadTutorialThisTurn = false;

		// ゲーム情報を保存する。
		SingletonMonoBehaviour<GameData>.Instance.Save();
	}

	/// <summary>
	/// Ticks every scout's remaining-turn counter down by one, then prunes. An entry that starts at
	/// ConstValue.ScoutMemberElapsedTurn, say N, reaches 0 and is removed on the Nth call.
	/// </summary>
	private static void updateScoutMemberElapsedTurn(){
		for( int i=0; i<SingletonMonoBehaviour<GameData>.Instance.ScoutMemberElapsedTurnList.Count; i++ ){
			SingletonMonoBehaviour<GameData>.Instance.ScoutMemberElapsedTurnList[i]--;
		}
		
		checkScoutMemberElapsedTurn();
	}

	/// <summary>
	/// Drops each scout whose counter has reached 0 or below, together with that counter, from the
	/// two parallel lists.
	/// </summary>
	private static void checkScoutMemberElapsedTurn(){
		List<int> deleteIndexList = new List<int>();
		int index = 0;
		// Indices are collected first because removing from the list inside this foreach would
		// break the enumeration.
		foreach( int element in SingletonMonoBehaviour<GameData>.Instance.ScoutMemberElapsedTurnList ){
			if( element <= 0 ){
				deleteIndexList.Add(index);
			}
			index++;
		}
		// Walks the collected indices from last to first, so each removal leaves the lower indices
		// still pointing at the same entries; for indices 1 and 3, index 3 is removed before index
		// 1.
		for( int i=deleteIndexList.Count; 0<i; i-- ){
			SingletonMonoBehaviour<GameData>.Instance.ScoutList.Remove( SingletonMonoBehaviour<GameData>.Instance.ScoutList[ deleteIndexList[i-1] ] );
			SingletonMonoBehaviour<GameData>.Instance.ScoutMemberElapsedTurnList.Remove( SingletonMonoBehaviour<GameData>.Instance.ScoutMemberElapsedTurnList[ deleteIndexList[i-1] ] );
		}
	}

	/// <summary>
	/// Rolls how many new scout members appear this turn and builds them from a shuffled copy of
	/// the member pool. Ids held back for the campaign's star draws and ids not yet unlocked are
	/// left out.
	/// </summary>
	private static void addMember(){
		Debug.Log("AddMember");
		// Roll 0..99 maps to a count: 0-59 gives 0 (60%), 60-89 gives 1 (30%), 90-97 gives 2 (8%),
		// 98-99 gives 3 (2%).
		int dropScoutCount = Random.Range(0, 100);
		int scoutCount = 0;
		bool isAddmember = false;
		if (dropScoutCount < 60) scoutCount = 0;
		else if (dropScoutCount < 90) scoutCount = 1;
		else if (dropScoutCount < 98) scoutCount = 2;
		else scoutCount = 3;

		// Stored even when it is 0 or when no member ends up added, so it reflects the roll rather
		// than the outcome.
		SingletonMonoBehaviour<GameData>.Instance.NewScoutMemberCount = scoutCount;
		
		// No scouts are drawn on turn 0, whatever the roll.
		if( scoutCount != 0 && SingletonMonoBehaviour<GameData>.Instance.Turn != 0 ){
			List<int> tmpMemberIdList = new List<int>();
			foreach( int memberId in SingletonMonoBehaviour<GameData>.Instance.CycleMemberList ){
				tmpMemberIdList.Add(memberId);
			}
			// Shuffles the copy by sorting on fresh random Guids; CycleMemberList itself keeps its
			// order.
			tmpMemberIdList = tmpMemberIdList.OrderBy(i => System.Guid.NewGuid()).ToList();

			// Two reserve lists, one per campaign lottery row (TicketId first, then PaymentId),
			// gather ids that ordinary scouting must skip.
			List<int> startingMemberIdList = new List<int>();
			List<int> benchMemberIdList = new List<int>();
			for( int i=0; i<2; i++ ){
				LotteryEntity lotteryEntity = null;
				List<int> useList = null;
				switch( i ){
				case 0:
					// TicketId and PaymentId are 1-based, hence the -1 when indexing LotteryList.
					lotteryEntity = SingletonMonoBehaviour<DbData>.Instance.LotteryList[SingletonMonoBehaviour<GameData>.Instance.TodayCampaign.TicketId - 1];
					useList = startingMemberIdList;
					break;
				default:
					lotteryEntity = SingletonMonoBehaviour<DbData>.Instance.LotteryList[SingletonMonoBehaviour<GameData>.Instance.TodayCampaign.PaymentId - 1];
					useList = benchMemberIdList;
					break;
				}
			
				int j = 0;
				// Fills the reserve up to StarMemberCount minus StarMemberScoutCount ids. Both
				// passes scan the shuffled list from its start, so one id can land in both lists.
				while( useList.Count < (ConstValue.StarMemberCount - SingletonMonoBehaviour<GameData>.Instance.StarMemberScoutCount) ){
					int rareMember = tmpMemberIdList[j];
					
					// Tests the id's five rarity rows against the lottery rates; the id qualifies
					// only if every rarity with a nonzero rate has StarMember equal to 1.
					for( int k=0; k<5; k++ ){
						int rate = 0;
						switch( k ){
						case 0:
							rate = lotteryEntity.N;
							break;
						case 1:
							rate = lotteryEntity.R;
							break;
						case 2:
							rate = lotteryEntity.SR;
							break;
						case 3:
							rate = lotteryEntity.SSR;
							break;
						default:
							rate = lotteryEntity.UR;
							break;
						}
						
						// Row id*5-(4-k) is rarity k of this id: for id 3, k=0 reads row 11 and
						// k=4 reads row 15. A nonzero-rate rarity that is not a star member
						// disqualifies the id at once.
						if( rate != 0 && SingletonMonoBehaviour<DbData>.Instance.getMember( rareMember*5 - (4-k) ).StarMember != 1 ){
							break;
						}
						
						// Reached only when no break happened, including at k=4 itself.
						if( k == 4 ){
							useList.Add(rareMember);
						}
					}
				
					// j advances for every id checked, whether it qualified or not.
					j++;
				}
			}

			for( int i=0; i<2; i++ ){
				List<int> deleteList = null;
				switch( i ){
				case 0:
					deleteList = startingMemberIdList;
					break;
				default:
					deleteList = benchMemberIdList;
					break;
				}
				// Reserved ids leave the pool, so they cannot be scouted this turn; an id found in
				// both reserve lists is already gone on its second visit, and the Contains check
				// skips it.
				foreach( int memberId in deleteList ){
					if( tmpMemberIdList.Contains(memberId) ){
						tmpMemberIdList.Remove(memberId);
					}
				}
			}
			
			// 加入条件を満たしているかのチェック
			List<int> canAddMemberIdList = new List<int>();
			foreach(int memberId in tmpMemberIdList){
				// Unlock is judged on the id's first row (rarity 0); the rolled rarity row is
				// checked again when the member is built.
				int unlockTurn = SingletonMonoBehaviour<DbData>.Instance.getMember(memberId*5 - 4).UnlockTurn;
				if(unlockTurn <= SingletonMonoBehaviour<GameData>.Instance.Turn){
					canAddMemberIdList.Add(memberId);
				}
			}

			List<MemberData> tmpMemberDataList = new List<MemberData>();
			List<int> tmpMemberDataFromList = new List<int> ();

			// One draw per rolled scout; once the pool has run dry, the remaining draws are
			// skipped.
			for( int i=0; i<scoutCount; i++ ){
				if( 0 < canAddMemberIdList.Count ){
					MemberData tmpMemberData = null;
					// Retries until a member is built: a rolled rarity that is still locked hits
					// continue, which jumps to the while test with tmpMemberData still null, and a
					// new id is drawn.
					do{
						// The integer Random.Range excludes its upper bound, so the index covers
						// the whole pool and never runs past it.
						int tmpCount = Random.Range(0, canAddMemberIdList.Count);
						List<MemberEntity> tmpMemberList = new List<MemberEntity>();
						for(int k=0; k<5; k++){
							tmpMemberList.Add(SingletonMonoBehaviour<DbData>.Instance.getMember((canAddMemberIdList[tmpCount]*5 - 4) + k));
						}

						int memberGrade;
						// Grade follows the school year: up to SecondYearStartTurn it is always 1;
						// up to ThirdYearStartTurn it is 1 or 2; later 1 to 3, since the upper
						// bound is exclusive.
						if( SingletonMonoBehaviour<GameData>.Instance.Turn <= ConstValue.SecondYearStartTurn ) memberGrade = 1;
						else if( SingletonMonoBehaviour<GameData>.Instance.Turn <= ConstValue.ThirdYearStartTurn ) memberGrade = Random.Range(1, 3);
						else memberGrade = Random.Range(1, 4);

						int memberGradeLevel = 0;

						DecideRare rare = new DecideRare();
						DecideRare.Rare memberRarity = rare.GetRare( DecideRare.ScoutType.Scout );
						// The Rare value serves directly as the index 0..4 into the five rows.
						MemberEntity tmpMemberEntity = tmpMemberList[(int)memberRarity];

						if( tmpMemberEntity.UnlockTurn > SingletonMonoBehaviour<GameData>.Instance.Turn ) continue;
						
						// A member already on the player's saved team is rebuilt from that saved
						// record instead of from the table row at level 0.
						MyTeamEntity myTeamMemberEntity = SingletonMonoBehaviour<DbData>.Instance.GetMyTeamMember(tmpMemberEntity.SerialId);
						if(myTeamMemberEntity != null)
						{
							MemberEntity member = SingletonMonoBehaviour<DbData>.Instance.getMember(tmpMemberEntity.SerialId);
							Debug.Log("Use Registered Data. SerialId : " + member.SerialId + " , Name : " + member.Name);
							tmpMemberData  = new MemberData(myTeamMemberEntity);
						}
						else
						{
							tmpMemberData  = new MemberData(tmpMemberEntity, memberGradeLevel);
						}
						// Grade and Position overwrite whatever the saved or fresh record carried.
						tmpMemberData.Grade = memberGrade;
						tmpMemberData.Position = 11;
					
						tmpMemberDataList.Add(tmpMemberData);
						// Each new scout starts with the full ConstValue.ScoutMemberElapsedTurn
						// counter.
						tmpMemberDataFromList.Add(ConstValue.ScoutMemberElapsedTurn);		    	
						// The base id moves from the cycle pool to the used list and out of this
						// draw's pool, so it cannot be drawn twice.
						SingletonMonoBehaviour<GameData>.Instance.UsedMemberIdList.Add(canAddMemberIdList[tmpCount]);
						SingletonMonoBehaviour<GameData>.Instance.CycleMemberList.Remove(canAddMemberIdList[tmpCount]);
						canAddMemberIdList.Remove(canAddMemberIdList[tmpCount]);

						if(!isAddmember) isAddmember = true;
					}while( tmpMemberData == null );
				}
			}

			// New scouts come first, then the existing ones, and the counters follow the same
			// order, keeping both lists index-aligned.
			foreach(MemberData element in SingletonMonoBehaviour<GameData>.Instance.ScoutList){
				tmpMemberDataList.Add(element);
			}
			foreach(int element in SingletonMonoBehaviour<GameData>.Instance.ScoutMemberElapsedTurnList){
				tmpMemberDataFromList.Add(element);
			}
			
			// Only a draw that added someone replaces the lists and posts the notice; otherwise
			// the temporary lists are dropped and the scout state is unchanged.
			if(isAddmember)
			{
				SingletonMonoBehaviour<GameData>.Instance.ScoutList = tmpMemberDataList;
				SingletonMonoBehaviour<GameData>.Instance.ScoutMemberElapsedTurnList = tmpMemberDataFromList;

				SingletonMonoBehaviour<GameData>.Instance.NewMemberAndStaffInfomationList.Add("勧誘できる選手が増えました。");
				SingletonMonoBehaviour<GameData>.Instance.CanNewMemberScout = true;
				
				isAddmember = false;
			}
		}
	}

	/// <summary>
	/// Adds one given member id to the scout list after a single rarity roll. Returns false and
	/// changes nothing when the rolled rarity is locked at the current Turn; unlike addMember it
	/// does not retry.
	/// </summary>
	public static bool AddMember( int memberId ){
		
		List<MemberData> tmpMemberDataList = new List<MemberData>();
		List<int> tmpMemberDataFromList = new List<int> ();
		
		List<MemberEntity> tmpMemberList = new List<MemberEntity>();
		for(int i=0; i<5; i++){
			// Rows memberId*5-4 through memberId*5 are the five rarity variants, in rarity order.
			tmpMemberList.Add(SingletonMonoBehaviour<DbData>.Instance.getMember((memberId*5 - 4) + i));
		}

		int memberGrade;
		// Same grade rule as addMember: 1 in the first year, 1 or 2 in the second, 1 to 3 after
		// that.
		if( SingletonMonoBehaviour<GameData>.Instance.Turn <= ConstValue.SecondYearStartTurn ) memberGrade = 1;
		else if( SingletonMonoBehaviour<GameData>.Instance.Turn <= ConstValue.ThirdYearStartTurn ) memberGrade = Random.Range(1, 3);
		else memberGrade = Random.Range(1, 4);
		
		int memberGradeLevel = 0;

		DecideRare rare = new DecideRare();
		DecideRare.Rare memberRarity = rare.GetRare( DecideRare.ScoutType.Scout );
		// The rolled Rare value indexes the five rows directly.
		MemberEntity tmpMemberEntity = tmpMemberList[(int)memberRarity];
		
		if(tmpMemberEntity.UnlockTurn > SingletonMonoBehaviour<GameData>.Instance.Turn){
			return false;
		}

		MemberData tmpMemberData;
		MyTeamEntity myTeamMemberEntity = SingletonMonoBehaviour<DbData>.Instance.GetMyTeamMember(tmpMemberEntity.SerialId);
		if (myTeamMemberEntity != null) {
			MemberEntity member = SingletonMonoBehaviour<DbData>.Instance.getMember (tmpMemberEntity.SerialId);
			Debug.Log ("Use Registered Data. SerialId : " + member.SerialId + " , Name : " + member.Name);
			tmpMemberData = new MemberData (myTeamMemberEntity);
		} else {
			tmpMemberData = new MemberData (tmpMemberEntity, memberGradeLevel);
		}
		tmpMemberData.Grade = memberGrade;
		tmpMemberData.Position = 11;
		tmpMemberDataList.Add(tmpMemberData);
		tmpMemberDataFromList.Add(ConstValue.ScoutMemberElapsedTurn);		    	
		// The id recorded is the table's MemberId of the built member's row, looked up by its
		// SerialId.
		SingletonMonoBehaviour<GameData>.Instance.UsedMemberIdList.Add(SingletonMonoBehaviour<DbData>.Instance.getMember(tmpMemberData.SerialId).MemberId);
		SingletonMonoBehaviour<GameData>.Instance.CycleMemberList.Remove(SingletonMonoBehaviour<DbData>.Instance.getMember(tmpMemberData.SerialId).MemberId);
		// The granted member goes first, followed by the existing scouts and their counters in
		// their old order.
		foreach(MemberData element in SingletonMonoBehaviour<GameData>.Instance.ScoutList){
			tmpMemberDataList.Add(element);
		}
		foreach(int element in SingletonMonoBehaviour<GameData>.Instance.ScoutMemberElapsedTurnList){
			tmpMemberDataFromList.Add(element);
		}

		SingletonMonoBehaviour<GameData>.Instance.ScoutList = tmpMemberDataList;
		SingletonMonoBehaviour<GameData>.Instance.ScoutMemberElapsedTurnList = tmpMemberDataFromList;

		// If no new-scout notice is pending, the count starts at 1 and the notice is posted;
		// otherwise the count is just raised, so one notice covers several grants.
		if(!SingletonMonoBehaviour<GameData>.Instance.CanNewMemberScout)
		{
			SingletonMonoBehaviour<GameData>.Instance.NewScoutMemberCount = 1;
			SingletonMonoBehaviour<GameData>.Instance.NewMemberAndStaffInfomationList.Add("勧誘できる選手が増えました。");
			SingletonMonoBehaviour<GameData>.Instance.CanNewMemberScout = true;
		}
		else
		{
			SingletonMonoBehaviour<GameData>.Instance.NewScoutMemberCount++;
		}
		return true;
	}

	/// <summary>
	/// Puts today's campaign member ids into the cycle pool so later draws can pick them. Ids
	/// already used, already pooled or already waiting on the scout list are skipped.
	/// </summary>
	public static void AddCampaignMember(){
		if( 0 < SingletonMonoBehaviour<GameData>.Instance.TodayCampaignMemberIdList.Count ){
			foreach( int memberId in SingletonMonoBehaviour<GameData>.Instance.TodayCampaignMemberIdList ){
				// CycleMemberList grows inside this loop, so an id repeated in the campaign list
				// is added only once.
				if(
					 !SingletonMonoBehaviour<GameData>.Instance.UsedMemberIdList.Contains(memberId) && !SingletonMonoBehaviour<GameData>.Instance.CycleMemberList.Contains(memberId)
				){
					bool isScoutMember = false;
					// Each scout's MemberId is found through its SerialId, since ScoutList holds
					// MemberData records rather than ids.
					foreach( MemberData scoutMember in SingletonMonoBehaviour<GameData>.Instance.ScoutList ){
						// A campaign id already on the scout list is skipped; the ids after it are
						// still considered.
						if( SingletonMonoBehaviour<DbData>.Instance.getMember(scoutMember.SerialId).MemberId == memberId ){
							isScoutMember = true;
						}
					}
					if( !isScoutMember ){
						SingletonMonoBehaviour<GameData>.Instance.CycleMemberList.Add( memberId );
					}
				}
			}
		}
	}
	
	/// <summary>
	/// With a 12% chance (roll 0..11 out of 0..99), makes one more coach available for scouting.
	/// Candidates are slots that are neither cycling nor already scoutable and are unlocked by
	/// Turn; the lowest slot index is taken, not a random one.
	/// </summary>
	private static void addCoach(){
		Debug.Log("AddCoach");
		List<int> tmpCoachDataList = new List<int> ();
		// Indexes 36 slots of CycleCoachList, CoachScoutList and DbData.CoachList;
		// SetDefaultGameData builds the first two with exactly 36 entries.
		for(int i=0; i<36; i++){
			if( 
				!SingletonMonoBehaviour<GameData>.Instance.CycleCoachList[i] && !SingletonMonoBehaviour<GameData>.Instance.CoachScoutList[i]
				&& SingletonMonoBehaviour<DbData>.Instance.CoachList[i].UnlockTurn <= SingletonMonoBehaviour<GameData>.Instance.Turn
			){
				tmpCoachDataList.Add( i );
			}
		}
		
		// The roll happens only when at least one candidate exists.
		if( 0 < tmpCoachDataList.Count ){
			int tmpCount = Random.Range(0, 100);
			if( tmpCount < 12 ){
				SingletonMonoBehaviour<GameData>.Instance.CoachScoutList[ tmpCoachDataList[0] ] = true;
				// Sets the same CanNewMemberScout flag that member scouting uses.
				SingletonMonoBehaviour<GameData>.Instance.CanNewMemberScout = true;
				SingletonMonoBehaviour<GameData>.Instance.NewMemberAndStaffInfomationList.Add("勧誘できる監督が増えました。");
			}
		}

	}
	
	/// <summary>
	/// Applies the addCoach rule to the manager slots: 12% chance, lowest eligible slot, marked in
	/// ManagerScoutList.
	/// </summary>
	private static void addManager(){
		Debug.Log("AddManager");
		List<int> tmpManagerDataList = new List<int> ();
		for(int i=0; i<36; i++){
			if( 
				!SingletonMonoBehaviour<GameData>.Instance.CycleManagerList[i] && !SingletonMonoBehaviour<GameData>.Instance.ManagerScoutList[i]
				&& SingletonMonoBehaviour<DbData>.Instance.ManagerList[i].UnlockTurn <= SingletonMonoBehaviour<GameData>.Instance.Turn
			){
				tmpManagerDataList.Add( i );
			}
		}
		
		if( 0 < tmpManagerDataList.Count ){
			int tmpCount = Random.Range(0, 100);
			if( tmpCount < 12 ){
				SingletonMonoBehaviour<GameData>.Instance.ManagerScoutList[ tmpManagerDataList[0] ] = true;
				SingletonMonoBehaviour<GameData>.Instance.CanNewMemberScout = true;
				SingletonMonoBehaviour<GameData>.Instance.NewMemberAndStaffInfomationList.Add("勧誘できるマネージャーが増えました。");
			}
		}
	}

	/// <summary>
	/// Enrolls up to three first-year members straight into the team at the April intake. It uses
	/// the same shuffled pool and star reservations as addMember.
	/// </summary>
	public static void AddAprilMembers(){

		//4月人生初出場の選手の加入
		List<int> tmpMemberIdList = new List<int>();
		foreach( int memberId in SingletonMonoBehaviour<GameData>.Instance.CycleMemberList ){
			tmpMemberIdList.Add(memberId);
		}
		// Shuffles a copy of the pool by random Guid order; the pool itself is not reordered.
		tmpMemberIdList = tmpMemberIdList.OrderBy(i => System.Guid.NewGuid()).ToList();

		List<int> startingMemberIdList = new List<int>();
		List<int> benchMemberIdList = new List<int>();
		for( int i=0; i<2; i++ ){
			LotteryEntity lotteryEntity = null;
			List<int> useList = null;
			switch( i ){
			case 0:
				lotteryEntity = SingletonMonoBehaviour<DbData>.Instance.LotteryList[SingletonMonoBehaviour<GameData>.Instance.TodayCampaign.TicketId - 1];
				useList = startingMemberIdList;
				break;
			default:
				lotteryEntity = SingletonMonoBehaviour<DbData>.Instance.LotteryList[SingletonMonoBehaviour<GameData>.Instance.TodayCampaign.PaymentId - 1];
				useList = benchMemberIdList;
				break;
			}
			
			int j = 0;
			// Fills each reserve list the same way addMember does, scanning the shuffled ids from
			// the start.
			while( useList.Count < (ConstValue.StarMemberCount - SingletonMonoBehaviour<GameData>.Instance.StarMemberScoutCount) ){
				int rareMember = tmpMemberIdList[j];
				
				for( int k=0; k<5; k++ ){
					int rate = 0;
					switch( k ){
					case 0:
						rate = lotteryEntity.N;
						break;
					case 1:
						rate = lotteryEntity.R;
						break;
					case 2:
						rate = lotteryEntity.SR;
						break;
					case 3:
						rate = lotteryEntity.SSR;
						break;
					default:
						rate = lotteryEntity.UR;
						break;
					}
					
					// Disqualifies the id when any nonzero-rate rarity row is not a star member.
					if( rate != 0 && SingletonMonoBehaviour<DbData>.Instance.getMember( rareMember*5 - (4-k) ).StarMember != 1 ){
						break;
					}
					
					if( k == 4 ){
						useList.Add(rareMember);
					}
				}
				
				j++;
			}
		}
		
		for( int i=0; i<2; i++ ){
			List<int> deleteList = null;
			switch( i ){
			case 0:
				deleteList = startingMemberIdList;
				break;
			default:
				deleteList = benchMemberIdList;
				break;
			}
			foreach( int memberId in deleteList ){
				if( tmpMemberIdList.Contains(memberId) ){
					tmpMemberIdList.Remove(memberId);
				}
			}
		}

		
		// 加入条件を満たしているかのチェック
		List<int> canAddMemberIdList = new List<int>();
		// Unlock is judged on the id's rarity-0 row against the current Turn.
		foreach(int memberId in tmpMemberIdList){
			MemberEntity member = SingletonMonoBehaviour<DbData>.Instance.getMember(memberId*5 - 4);
			if(member.UnlockTurn <= SingletonMonoBehaviour<GameData>.Instance.Turn){
				canAddMemberIdList.Add(memberId);
			}
		}
		
		// Three draws, stopping early once the pool is empty.
		for( int i=0; i<3; i++ ){
	    	if( 0 < canAddMemberIdList.Count ){
				int tmpCount = Random.Range( 0, canAddMemberIdList.Count );
				List<MemberEntity> tmpMemberList = new List<MemberEntity>();
				for(int k=0; k<5; k++){
					tmpMemberList.Add(SingletonMonoBehaviour<DbData>.Instance.getMember((canAddMemberIdList[tmpCount]*5 - 4) + k));
				}
				bool registeredData = false;
				DecideRare rare = new DecideRare();
				// Uses the FirstMember rarity table rather than Scout; the switch maps N..SSR to
				// rows 0..3 and any other value to row 4.
				DecideRare.Rare memberRarity = rare.GetRare( DecideRare.ScoutType.FirstMember );
				MemberEntity tmpMemberEntity;
				switch(memberRarity){
				case(DecideRare.Rare.N):
					tmpMemberEntity = tmpMemberList[0];break;
				case(DecideRare.Rare.R):
					tmpMemberEntity = tmpMemberList[1];break;
				case(DecideRare.Rare.SR):
					tmpMemberEntity = tmpMemberList[2];break;
				case(DecideRare.Rare.SSR):
					tmpMemberEntity = tmpMemberList[3];break;
				default:
					tmpMemberEntity = tmpMemberList[4];break;
				}

				// A saved team record for the rolled row takes the place of a fresh level-0
				// member.
				MyTeamEntity myTeamMemberEntity = SingletonMonoBehaviour<DbData>.Instance.GetMyTeamMember(tmpMemberEntity.SerialId);
				if(myTeamMemberEntity != null)
				{
					registeredData = true;
					Debug.Log("Use Registered Data. SerialId : " + tmpMemberEntity.SerialId + " , Name : " + tmpMemberEntity.Name);
				}
				// Placement: SubMember1List while it holds fewer than 5, then SubMember2List while
				// below 9, otherwise DeleteMemberList. With 5 and 9 already present, all three
				// draws go to DeleteMemberList.
				if(SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count < 5)
				{
					if (registeredData) {
						SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Add(new MemberData (myTeamMemberEntity));
					} else {
						SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Add(new MemberData (tmpMemberEntity, 0));
					}
					// Grade 1 and the position are set on the entry just appended.
					SingletonMonoBehaviour<GameData>.Instance.SubMember1List[SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count-1].Grade = 1;
					SingletonMonoBehaviour<GameData>.Instance.SubMember1List[SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count-1].Position = 10;
				}
				else if(SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count < 9)
				{
					if (registeredData) {
						SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Add(new MemberData (myTeamMemberEntity));
					} else {
						SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Add(new MemberData (tmpMemberEntity, 0));
					}
					SingletonMonoBehaviour<GameData>.Instance.SubMember2List[SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count-1].Grade = 1;
					SingletonMonoBehaviour<GameData>.Instance.SubMember2List[SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count-1].Position = 11;
				}
				else
				{
					if (registeredData) {
						SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList.Add(new MemberData (myTeamMemberEntity));
					} else {
						SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList.Add(new MemberData (tmpMemberEntity, 0));
					}
					SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList[SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList.Count-1].Grade = 1;
					SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList[SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList.Count-1].Position = 11;
				}		    	
				// The base id moves from the cycle pool to the used list and out of this intake's
				// pool.
				SingletonMonoBehaviour<GameData>.Instance.UsedMemberIdList.Add(canAddMemberIdList[tmpCount]);
				SingletonMonoBehaviour<GameData>.Instance.CycleMemberList.Remove(canAddMemberIdList[tmpCount]);
				canAddMemberIdList.Remove(canAddMemberIdList[tmpCount]);
	    	}
	    	else
	    	{
	    		break;
	    	}
	   	}
   	}
	
	/// <summary>
	/// Removes scouts whose grade is 3 or more, then hands the team lists to AutoSortMembers.
	/// </summary>
	public static void LeaveGrade3Members(){
		if( 0 < SingletonMonoBehaviour<GameData>.Instance.ScoutList.Count){
			List<int> deleteList = new List<int>();
			int index = 0;
			foreach( MemberData element in SingletonMonoBehaviour<GameData>.Instance.ScoutList){
				if( 3 <= element.Grade ){
					deleteList.Add(index);
				}
				index++;
			}
			if( deleteList.Count != 0 ){
				// Runs back to front so earlier indices stay valid; RemoveAt on the counter list
				// keeps it aligned with ScoutList.
				for( int j=deleteList.Count-1; 0<=j; j-- ){
					SingletonMonoBehaviour<GameData>.Instance.ScoutList.Remove( SingletonMonoBehaviour<GameData>.Instance.ScoutList[ deleteList[j] ] );
					SingletonMonoBehaviour<GameData>.Instance.ScoutMemberElapsedTurnList.RemoveAt( deleteList[j] );
				}
			}
		}

		// Runs even when ScoutList is empty.
		AutoSortMembers autoSortMembers = new AutoSortMembers();
		autoSortMembers.AutoSortWhenLeaveGrade3members();
	}

	/// <summary>
	/// Raises the grade of every member in the four team lists and the scout list by one and leaves
	/// grade 3 as it is: 1 becomes 2, 2 becomes 3, 3 stays 3.
	/// </summary>
	public static void PromotionMembers(){
		for( int i=0; i<5; i++ ){
			List<MemberData> tmpList = new List<MemberData>();
			switch(i){
			case 0:
				tmpList = SingletonMonoBehaviour<GameData>.Instance.FielderList;
				break;
			case 1:
				tmpList = SingletonMonoBehaviour<GameData>.Instance.PitcherList;
				break;
			case 2:
				tmpList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
				break;
			case 3:
				tmpList = SingletonMonoBehaviour<GameData>.Instance.SubMember2List;
				break;
			case 4:
				tmpList = SingletonMonoBehaviour<GameData>.Instance.ScoutList;
				break;
			default:
				break;
			}
			
			// Empty lists are skipped.
			if(tmpList.Count == 0){
				continue;
			}

			foreach(MemberData tmpMemberData in tmpList){
				if(tmpMemberData.Grade != 3){
					tmpMemberData.Grade++;
				}
			}
		}
	}
	
	/// <summary>
	/// Rolls rot for every member of the four team lists, driven by the turn's event-calendar rate,
	/// the member's own RotRate and the staff skills. Turn must be at least 1, since the calendar
	/// is read at Turn-1.
	/// </summary>
	public static void CheckRot(){
		Debug.Log("CheckRot : Turn" + SingletonMonoBehaviour<GameData>.Instance.Turn);
		double eventRate = SingletonMonoBehaviour<DbData>.Instance.EventCalendarList[SingletonMonoBehaviour<GameData>.Instance.Turn-1].RotRate;
		for(int i=0; i<4; i++)
		{
			List<MemberData> checkMemberList = new List<MemberData>();
			switch(i){
			case(0):
				checkMemberList = SingletonMonoBehaviour<GameData>.Instance.FielderList;
				break;
			case(1):
				checkMemberList = SingletonMonoBehaviour<GameData>.Instance.PitcherList;
				break;
			case(2):
				checkMemberList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
				break;
			case(3):
				checkMemberList = SingletonMonoBehaviour<GameData>.Instance.SubMember2List;
				break;
			}
			
			if(0 < checkMemberList.Count)
			{
				foreach(MemberData member in checkMemberList)
				{			
					MemberEntity memberData = SingletonMonoBehaviour<DbData>.Instance.getMember(member.SerialId);
					// PreRot 0 may start to rot (Rot 1), and PreRot 1 fully rots (Rot 2) with a
					// 50% chance; any other PreRot is left alone. This method only reads PreRot
					// and writes Rot.
					if(member.PreRot == 0)
					{
						// カビ率取得
						float mouldFloat = memberData.RotRate / 100f + getStaffRotCorrectValue();
						float rotRate = (float)eventRate * mouldFloat;
						
						// The integer roll 0..99 is compared with a float, so a chance of 100 or
						// more always hits and 0 or below never does.
						int rateCalculation = Random.Range(0 , 100);
				
						if(rateCalculation < rotRate)//くさり
						{
							member.Rot = 1;
							// Starting rot is reported in RotInfomation2List; full rot goes to
							// RotInfomationList below.
							SingletonMonoBehaviour<GameData>.Instance.RotInfomation2List.Add(memberData.Name + "がくさりかけになりました。");
						}
				
					}
					else if(member.PreRot == 1 &&  Random.Range(0 , 100) < 50)//50%でくさる
					{
						member.Rot = 2;
						SingletonMonoBehaviour<GameData>.Instance.RotInfomationList.Add(memberData.Name + "がくさりました。");
					}
				}
			}

		}
	}
	
	/// <summary>
	/// Sums the current coach's and manager's skill RotRate as offsets from 100, each adding
	/// (RotRate-100)/100. Coach skill 80 with manager skill 120 gives -0.2 + 0.2 = 0. Coach,
	/// Manager and SkillId are 1-based, hence each -1.
	/// </summary>
	private static float getStaffRotCorrectValue(){
		float correctValue = 0.0f;
		float tmpRotRate = 0.0f;
		for(int i = 0 ; i < 2 ; i++)
		{
			switch(i){
			case(0):
				tmpRotRate = SingletonMonoBehaviour<DbData>.Instance.CoachSkillList[SingletonMonoBehaviour<DbData>.Instance.CoachList[SingletonMonoBehaviour<GameData>.Instance.Coach-1].SkillId-1].RotRate;
				correctValue += (tmpRotRate - 100.0f) / 100.0f;
				break;
			case(1):
				tmpRotRate = SingletonMonoBehaviour<DbData>.Instance.ManagerSkillList[SingletonMonoBehaviour<DbData>.Instance.ManagerList[SingletonMonoBehaviour<GameData>.Instance.Manager-1].SkillId-1].RotRate;
				correctValue += (tmpRotRate - 100.0f) / 100.0f;
				break;
			}
		}
		return correctValue;
	}

	/// <summary>
	/// Posts a notice for each pending limit-break entry whose member is on the team, is not at Rot
	/// 2 and can break the stored status type. LimitBreakMemberSerialIdList and
	/// LimitBreakMemberStatusTypeList are parallel, paired through the running index.
	/// </summary>
	private static void setLimitBreakInfomation(){
		if( 0 < SingletonMonoBehaviour<GameData>.Instance.LimitBreakMemberSerialIdList.Count ){
			int limitBreakMemberStatusTypeListIndex = 0;
			foreach( int limitBreakMemberSerialId in SingletonMonoBehaviour<GameData>.Instance.LimitBreakMemberSerialIdList ){
				for( int ar=0; ar<4; ar++ ){
					List<MemberData> memberList = new List<MemberData>();
					switch(ar){
					case 0:
						memberList = SingletonMonoBehaviour<GameData>.Instance.FielderList;
						break;
					case 1:
						memberList = SingletonMonoBehaviour<GameData>.Instance.PitcherList;
						break;
					case 2:
						memberList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
						break;
					default:
						memberList = SingletonMonoBehaviour<GameData>.Instance.SubMember2List;
						break;
					}

					foreach( MemberData memberData in memberList ){
						// The break ends only the scan of this list; the other lists are still
						// searched, so a serial present in two lists is checked twice.
						if( limitBreakMemberSerialId == memberData.SerialId ){
							if(
								 memberData.Rot != 2
								 && memberData.IsCanLimitBreak( SingletonMonoBehaviour<GameData>.Instance.LimitBreakMemberStatusTypeList[limitBreakMemberStatusTypeListIndex] )
							){
								MemberEntity member = SingletonMonoBehaviour<DbData>.Instance.getMember( memberData.SerialId );
								SingletonMonoBehaviour<GameData>.Instance.LimitBreakImfomationList.Add( member.Name + "の" + member.GetStatusName( (int)SingletonMonoBehaviour<GameData>.Instance.LimitBreakMemberStatusTypeList[limitBreakMemberStatusTypeListIndex] ) + "が限界突破可能になりました。");
							}
							
							break;
						}
					}
				}
				// The index advances once per serial, matched or not, so it stays paired with the
				// status-type list.
				limitBreakMemberStatusTypeListIndex++;
			}
			
			// Both lists are emptied together after reporting, so each entry is reported on one
			// turn only.
			SingletonMonoBehaviour<GameData>.Instance.LimitBreakMemberSerialIdList = new List<int>();
			SingletonMonoBehaviour<GameData>.Instance.LimitBreakMemberStatusTypeList = new List<MemberEntity.StatusType>();
		}
	}
	
	/// <summary>
	/// Selects how TakeOverData treats Point: Ending keeps it, Reset sets it to 0.
	/// </summary>
	public enum TakeOverType{
		Ending,
		Reset
	}

	/// <summary>
	/// Resets per-playthrough state to its start values and saves. Collections, tickets and other
	/// lifetime data are left as they are, except that the slot-0 coach and manager collection
	/// flags are set.
	/// </summary>
	public static void SetDefaultGameData()
	{
		SingletonMonoBehaviour<GameData>.Instance.TrainingSuccess = false;
		SingletonMonoBehaviour<GameData>.Instance.MatchEventResultList = new List<bool> ();

		// Builds 32 match-event results, all false.
		for (int i = 0; i < 32; i++) {
			SingletonMonoBehaviour<GameData>.Instance.MatchEventResultList.Add(false);
		}

		SingletonMonoBehaviour<GameData>.Instance.CycleCoachList = new List<bool>();
		SingletonMonoBehaviour<GameData>.Instance.CycleManagerList = new List<bool>();
		SingletonMonoBehaviour<GameData>.Instance.CoachScoutList = new List<bool>();
		SingletonMonoBehaviour<GameData>.Instance.ManagerScoutList = new List<bool>();
		// Builds 36 coach and 36 manager slots, the size addCoach and addManager index into.
		for(int i=0; i<36; i++){
			SingletonMonoBehaviour<GameData>.Instance.CycleCoachList.Add(false);
			SingletonMonoBehaviour<GameData>.Instance.CoachScoutList.Add(false);
		}
		for(int i=0; i<36; i++){
			SingletonMonoBehaviour<GameData>.Instance.CycleManagerList.Add(false);
			SingletonMonoBehaviour<GameData>.Instance.ManagerScoutList.Add(false);
		}
		
		SingletonMonoBehaviour<GameData>.Instance.DisplayType = MemberFieldController.DisplayType.Fielder;
		SingletonMonoBehaviour<GameData>.Instance.IsFirstPlay = false;
		
		
		SingletonMonoBehaviour<GameData>.Instance.LastScoreBaseValue = 0.0;
		SingletonMonoBehaviour<GameData>.Instance.LastScoreAchievementList = new List<int>();
		for(int i=0; i<10; i++){
			SingletonMonoBehaviour<GameData>.Instance.LastScoreAchievementList.Add(0);
		}
		
		SingletonMonoBehaviour<GameData>.Instance.ScoutList = new List<MemberData>();

		// Slot 0 is the starting staff: cycling, collected, and selected through Coach = Manager =
		// 1, which getStaffRotCorrectValue reads as 1-based.
		SingletonMonoBehaviour<GameData>.Instance.CycleCoachList[0] = true;
		SingletonMonoBehaviour<GameData>.Instance.CycleManagerList[0] = true;
		if( !SingletonMonoBehaviour<GameData>.Instance.CoachCollectionList[0] ) SingletonMonoBehaviour<GameData>.Instance.CoachCollectionList[0] = true;
		if( !SingletonMonoBehaviour<GameData>.Instance.ManagerCollectionList[0] ) SingletonMonoBehaviour<GameData>.Instance.ManagerCollectionList[0] = true;
		SingletonMonoBehaviour<GameData>.Instance.Coach = 1;
		SingletonMonoBehaviour<GameData>.Instance.Manager = 1;
		
		SingletonMonoBehaviour<GameData>.Instance.RotInfomationList = new List<string>();
		SingletonMonoBehaviour<GameData>.Instance.RotInfomation2List = new List<string>();
		SingletonMonoBehaviour<GameData>.Instance.LimitBreakImfomationList = new List<string>();
		SingletonMonoBehaviour<GameData>.Instance.NewMemberAndStaffInfomationList = new List<string>();
		
		SingletonMonoBehaviour<GameData>.Instance.IsSetDefaultMemberData = false;
		SingletonMonoBehaviour<GameData>.Instance.IsSelectDefaultTeam = false;
		SingletonMonoBehaviour<GameData>.Instance.IsEndTraining = false;
		SingletonMonoBehaviour<GameData>.Instance.IsEndMatch = false;
		SingletonMonoBehaviour<GameData>.Instance.IsMatchWin = false;
		SingletonMonoBehaviour<GameData>.Instance.IsEndEvent = false;
		SingletonMonoBehaviour<GameData>.Instance.IsMoveMatchScene = false;
		SingletonMonoBehaviour<GameData>.Instance.IsRandomEvent = false;
		SingletonMonoBehaviour<GameData>.Instance.IsSelectDraftMember = false;
		SingletonMonoBehaviour<GameData>.Instance.IsGetLastBonus = false;
		SingletonMonoBehaviour<GameData>.Instance.IsShereEndingFacebook = false;
		SingletonMonoBehaviour<GameData>.Instance.IsShereEndingTwitter = false;
		SingletonMonoBehaviour<GameData>.Instance.IsShereEndingLine = false;
		SingletonMonoBehaviour<GameData>.Instance.SnsBonusPoint = 0;
		SingletonMonoBehaviour<GameData>.Instance.IsContinueScene = false;
		SingletonMonoBehaviour<GameData>.Instance.MatchGetPoint = 0;
		SingletonMonoBehaviour<GameData>.Instance.ScoutMemberElapsedTurnList = new List<int>();
		
		SingletonMonoBehaviour<GameData>.Instance.DisplayPattern = MemberFieldController.DisplayPattern.Sg;
		SingletonMonoBehaviour<GameData>.Instance.DisplayType = MemberFieldController.DisplayType.Fielder;
		
		SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayPattern = MemberFieldController.DisplayPattern.Sg;
		SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayType = MemberFieldController.DisplayType.Fielder;
		
		SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList = new List<int>();
		// Six training levels start at 1.
		for (int j = 0; j < 6; j++) {
			SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList.Add(1);
		}

		// Pending login facility points raise every level, capped at 20: level 1 with 4 points
		// becomes 5, and with 25 points becomes 20. The points are then spent.
		if( 0 != SingletonMonoBehaviour<GameData>.Instance.LoginBonusFacilityPoint ){
			for(int j=0; j<SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList.Count; j++ ){
				if( SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[j] + SingletonMonoBehaviour<GameData>.Instance.LoginBonusFacilityPoint <= 20 ){
					SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[j] += SingletonMonoBehaviour<GameData>.Instance.LoginBonusFacilityPoint;
				}
				else{
					SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[j] = 20;
				}
			}
			SingletonMonoBehaviour<GameData>.Instance.LoginBonusFacilityPoint = 0;
		}
		// Pending login points go into Point and are then zeroed, so they are granted once.
		if( 0 != SingletonMonoBehaviour<GameData>.Instance.LoginBonusPoint ){
			SingletonMonoBehaviour<GameData>.Instance.Point += SingletonMonoBehaviour<GameData>.Instance.LoginBonusPoint;
			SingletonMonoBehaviour<GameData>.Instance.LoginBonusPoint = 0;
		}
		// Per-level bonus points are applied the same way, with the same cap of 20;
		// BonusTrainingLevelUpPointList must hold at least 6 entries here. It is then reset to six
		// zeros.
		for(int j=0; j<6; j++ ){
			if( SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[j] + SingletonMonoBehaviour<GameData>.Instance.BonusTrainingLevelUpPointList[j] <= 20 ){
				SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[j] += SingletonMonoBehaviour<GameData>.Instance.BonusTrainingLevelUpPointList[j];
			}
			else{
				SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[j] = 20;
			}
		}
		SingletonMonoBehaviour<GameData>.Instance.BonusTrainingLevelUpPointList = new List<int>();
		for (int j = 0; j < 6; j++) {
			SingletonMonoBehaviour<GameData>.Instance.BonusTrainingLevelUpPointList.Add(0);
		}
		
		SingletonMonoBehaviour<GameData>.Instance.UsedMemberIdList = new List<int>();
		
		SingletonMonoBehaviour<GameData>.Instance.DisplayType = MemberFieldController.DisplayType.Fielder;
		SingletonMonoBehaviour<GameData>.Instance.DisplayPattern = MemberFieldController.DisplayPattern.Sg;
		SingletonMonoBehaviour<GameData>.Instance.DisplayMemberType = MemberFieldController.DisplayMemberType.Fielder;
		
		SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayType = MemberFieldController.DisplayType.Fielder;
		SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayPattern = MemberFieldController.DisplayPattern.Sg;
		SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayMemberType = MemberFieldController.DisplayMemberType.Fielder;
		
		SingletonMonoBehaviour<GameData>.Instance.EnemyTeamSceneDisplayType = MemberFieldController.DisplayType.Fielder;
		SingletonMonoBehaviour<GameData>.Instance.EnemyTeamSceneDisplayPattern = MemberFieldController.DisplayPattern.Sg;
		SingletonMonoBehaviour<GameData>.Instance.EnemyTeamSceneDisplayMemberType = MemberFieldController.DisplayMemberType.Fielder;
		
		SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayType = MemberFieldController.DisplayType.Fielder;
		SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayPattern = MemberFieldController.DisplayPattern.Sg;
		SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayMemberType = MemberFieldController.DisplayMemberType.Fielder;
		
		SingletonMonoBehaviour<GameData>.Instance.DefaultMemberSceneDisplayType = MemberFieldController.DisplayType.Fielder;
		SingletonMonoBehaviour<GameData>.Instance.DefaultMemberSceneDisplayPattern = MemberFieldController.DisplayPattern.Sg;
		SingletonMonoBehaviour<GameData>.Instance.DefaultMemberSceneDisplayMemberType = MemberFieldController.DisplayMemberType.Fielder;
		
		SingletonMonoBehaviour<GameData>.Instance.Save();
	}
	
	/// <summary>
	/// First-run setup: grants 10 tickets, fills the default team, and initializes collections,
	/// code lists, sound, stamina, tutorial and CPU-match unlocks, then saves.
	/// </summary>
	public static void SetFirstTimeData(){		
		SingletonMonoBehaviour<GameData>.Instance.Ticket = 10;
		
		List<MemberData> firstGetMemberTmpList = new List<MemberData>();
		int firstMemberId = ConstValue.DefaultMyTeamStartId;

		int lastMemberId = ConstValue.DefaultMyTeamEndId;

		// The ids are 1-based and inclusive, so the loop reads MemberList[first-1] through
		// MemberList[last-1]. Seventeen members are consumed below, in table order: 9 fielders, 3
		// pitchers, then 5 first-sub members.
		for( int i=firstMemberId-1; i<lastMemberId; i++ ){
			firstGetMemberTmpList.Add( new MemberData( SingletonMonoBehaviour<DbData>.Instance.MemberList[i], 0  ) );
		}

		int tmpCount = 0;
		// Appended to whatever the MyTeam lists already hold rather than replacing them.
		SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Add(firstGetMemberTmpList[tmpCount]); tmpCount++;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Add(firstGetMemberTmpList[tmpCount]); tmpCount++;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Add(firstGetMemberTmpList[tmpCount]); tmpCount++;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Add(firstGetMemberTmpList[tmpCount]); tmpCount++;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Add(firstGetMemberTmpList[tmpCount]); tmpCount++;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Add(firstGetMemberTmpList[tmpCount]); tmpCount++;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Add(firstGetMemberTmpList[tmpCount]); tmpCount++;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Add(firstGetMemberTmpList[tmpCount]); tmpCount++;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Add(firstGetMemberTmpList[tmpCount]); tmpCount++;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList.Add(firstGetMemberTmpList[tmpCount]); tmpCount++;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList.Add(firstGetMemberTmpList[tmpCount]); tmpCount++;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList.Add(firstGetMemberTmpList[tmpCount]); tmpCount++;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List.Add(firstGetMemberTmpList[tmpCount]); tmpCount++;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List.Add(firstGetMemberTmpList[tmpCount]); tmpCount++;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List.Add(firstGetMemberTmpList[tmpCount]); tmpCount++;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List.Add(firstGetMemberTmpList[tmpCount]); tmpCount++;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List.Add(firstGetMemberTmpList[tmpCount]); tmpCount++;
		
		AutoSortMembers autoSortMembers = new AutoSortMembers();
		// Sorting runs only after all 17 members are placed.
		autoSortMembers.AutoSortStart(1);
		
		// Turn starts at 0, and addMember adds no scouts while Turn is 0.
		SingletonMonoBehaviour<GameData>.Instance.Turn = 0;
		SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList = new List<bool>();
		for(int i=0; i<ConstValue.MemberCount; i++){
			SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList.Add(false);
		}

		// tmpCodeList points at each GameData code list in turn, so the 32 false entries are
		// appended to the real lists, not to a copy.
		List<bool> tmpCodeList = new List<bool>();
		for(int code=0; code<4; code++){
			switch(code){
			case 0:
				tmpCodeList = SingletonMonoBehaviour<GameData>.Instance.Code_0List;
				break;
			case 1:
				tmpCodeList = SingletonMonoBehaviour<GameData>.Instance.Code_1List;
				break;
			case 2:
				tmpCodeList = SingletonMonoBehaviour<GameData>.Instance.Code_2List;
				break;
			case 3:
				tmpCodeList = SingletonMonoBehaviour<GameData>.Instance.Code_3List;
				break;
			default:
				break;
			}

			for(int i=0; i<32; i++){
				tmpCodeList.Add(false);
			}
		}

		SingletonMonoBehaviour<GameData>.Instance.IsFirstPlay = false;
		SingletonMonoBehaviour<GameData>.Instance.PlayBGM = true;
		SingletonMonoBehaviour<GameData>.Instance.PlaySE = true;	
		SingletonMonoBehaviour<GameData>.Instance.RoundCount = 0;
		// Stamina starts full, at the MaxFreshness of round 0.
		SingletonMonoBehaviour<GameData>.Instance.MaxStamina = SingletonMonoBehaviour<DbData>.Instance.MaxFreshnessList[SingletonMonoBehaviour<GameData>.Instance.RoundCount].MaxFreshness;
		SingletonMonoBehaviour<GameData>.Instance.CurrentStamina = SingletonMonoBehaviour<DbData>.Instance.MaxFreshnessList[SingletonMonoBehaviour<GameData>.Instance.RoundCount].MaxFreshness;

		SingletonMonoBehaviour<GameData>.Instance.TutorialUnlockList = new List<bool>();
		for (int i = 0; i < 9; i++) {
			SingletonMonoBehaviour<GameData>.Instance.TutorialUnlockList.Add(false);
		}

		SingletonMonoBehaviour<GameData>.Instance.MatchResultList = new List<bool>();
		// One match result slot per entry of MatchTurnList, all false.
		for (int i = 0; i < SingletonMonoBehaviour<GameData>.Instance.MatchTurnList.Count; i++) {
			SingletonMonoBehaviour<GameData>.Instance.MatchResultList.Add(false);
		}

		SingletonMonoBehaviour<GameData>.Instance.CpuMatchUnlockList = new List<bool>();
		// Only the first CPU match starts unlocked.
		for (int i = 0; i < 9; i++) {
			if (i == 0) {
				SingletonMonoBehaviour<GameData>.Instance.CpuMatchUnlockList.Add(true);
			} else {
				SingletonMonoBehaviour<GameData>.Instance.CpuMatchUnlockList.Add(false);
			}
		}
		
		SingletonMonoBehaviour<GameData>.Instance.Save();
	}
	
	/// <summary>
	/// Carries lifetime data into a fresh save: loads the stored game, snapshots the fields that
	/// survive, calls DataClear, writes the snapshots back and saves. Point survives only for
	/// Ending; Ticket survives for both types.
	/// </summary>
	public static void TakeOverData(TakeOverType type)
	{	
		// Loads first so the snapshot reflects the saved state rather than unsaved changes in
		// memory.
		SingletonMonoBehaviour<GameData>.Instance.Load();
		
		int ticket = 0;
		int point = 0;

		if (type == TakeOverType.Ending) {
			point = SingletonMonoBehaviour<GameData>.Instance.Point;
		} else {
			point = 0;
		}

		ticket = SingletonMonoBehaviour<GameData>.Instance.Ticket;
		System.DateTime? firstPlayDateTime = SingletonMonoBehaviour<GameData>.Instance.StartTime;
		bool firstPlay = SingletonMonoBehaviour<GameData>.Instance.IsFirstPlay;
		
		int intFacebookShareCount = SingletonMonoBehaviour<GameData>.Instance.SNSShareCount;
		bool booValSponser = SingletonMonoBehaviour<GameData>.Instance.Sponser;
		
		// The bool collection lists are copied element by element into new list objects.
		List<bool> tmpMemberCollectionList = new List<bool>();
		foreach(bool tmpBoolValue in SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList){
			tmpMemberCollectionList.Add(tmpBoolValue);
		}
		
		List<bool> tmpCoachCollectionList = new List<bool>();
		foreach(bool tmpBoolValue in SingletonMonoBehaviour<GameData>.Instance.CoachCollectionList){
			tmpCoachCollectionList.Add(tmpBoolValue);
		}
		
		List<bool> tmpManagerCollectionList = new List<bool>();
		foreach(bool tmpBoolValue in SingletonMonoBehaviour<GameData>.Instance.ManagerCollectionList){
			tmpManagerCollectionList.Add(tmpBoolValue);
		}
		
		List<bool> boolValTitleCollectionList = new List<bool>();
		foreach(bool tmpBoolValue in SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList){
			boolValTitleCollectionList.Add(tmpBoolValue);
		}
	
		bool boolValConsentPolicy = SingletonMonoBehaviour<GameData>.Instance.ConsentPolicy;

		// Team lists are deep copied through MemberDataDeepCopy before the clear.
		List<MemberData> tmpMyTeamMemberList_0 = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList);
		List<MemberData> tmpMyTeamMemberList_1 = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList);
		List<MemberData> tmpMyTeamMemberList_2 = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List);
		List<MemberData> tmpMyTeamMemberList_3 = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List);
		
		List<bool> tmpCode0List = new List<bool> ();
		foreach(bool tmpBoolValue in SingletonMonoBehaviour<GameData>.Instance.Code_0List){
			tmpCode0List.Add(tmpBoolValue);
		}
		List<bool> tmpCode1List = new List<bool> ();
		foreach(bool tmpBoolValue in SingletonMonoBehaviour<GameData>.Instance.Code_1List){
			tmpCode1List.Add(tmpBoolValue);
		}
		List<bool> tmpCode2List = new List<bool> ();
		foreach(bool tmpBoolValue in SingletonMonoBehaviour<GameData>.Instance.Code_2List){
			tmpCode2List.Add(tmpBoolValue);
		}
		List<bool> tmpCode3List = new List<bool> ();
		foreach(bool tmpBoolValue in SingletonMonoBehaviour<GameData>.Instance.Code_3List){
			tmpCode3List.Add(tmpBoolValue);
		}
	
		bool playBGM = SingletonMonoBehaviour<GameData>.Instance.PlayBGM;
		bool playSE = SingletonMonoBehaviour<GameData>.Instance.PlaySE;
	
		bool takeOverIsFirstEnding = SingletonMonoBehaviour<GameData>.Instance.IsFirstEnding;
		bool takeOverIsFirstEvaluationA = SingletonMonoBehaviour<GameData>.Instance.IsFirstEvaluationA;

		System.DateTime? firstEnterClubroomTime = null;
		// Nullable times are copied only when set and otherwise stay null.
		if(SingletonMonoBehaviour<GameData>.Instance.FirstEnterClubroomTime != null) firstEnterClubroomTime = (System.DateTime)SingletonMonoBehaviour<GameData>.Instance.FirstEnterClubroomTime;
		
		int maxStamina = SingletonMonoBehaviour<GameData>.Instance.MaxStamina;
		int currentStamina = SingletonMonoBehaviour<GameData>.Instance.CurrentStamina;
		System.DateTime? firstSheetStaminaLostTime = null;
		if( SingletonMonoBehaviour<GameData>.Instance.FirstStaminaLostTime != null ) firstSheetStaminaLostTime = (System.DateTime)SingletonMonoBehaviour<GameData>.Instance.FirstStaminaLostTime;

		int roundCount = SingletonMonoBehaviour<GameData>.Instance.RoundCount;
		System.DateTime? lastGetLoginBonusDay = null;
		if( SingletonMonoBehaviour<GameData>.Instance.LastGetLoginBonusDay != null ) lastGetLoginBonusDay = SingletonMonoBehaviour<GameData>.Instance.LastGetLoginBonusDay;
		int elapsedDay = SingletonMonoBehaviour<GameData>.Instance.ElapsedDay;
		bool readTodayCampaign = SingletonMonoBehaviour<GameData>.Instance.ReadTodayCampaign;
		int loginBonusFacilityPoint = SingletonMonoBehaviour<GameData>.Instance.LoginBonusFacilityPoint;
		int loginBonusPoint = SingletonMonoBehaviour<GameData>.Instance.LoginBonusPoint;
		#region
		// A new list, but it holds the same MemberData objects as before.
		List<MemberData> rewardMyTeamMemberList = new List<MemberData> ();
		foreach(MemberData memberData in SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList){
			rewardMyTeamMemberList.Add(memberData);
		}
		bool isGetCollectionCompleteReward = SingletonMonoBehaviour<GameData>.Instance.IsGetCollectionCompleteReward;
		bool isGetCpuMatchWinReward5 = SingletonMonoBehaviour<GameData>.Instance.IsGetCpuMatchWinReward5;
		bool isGetCpuMatchWinReward9 = SingletonMonoBehaviour<GameData>.Instance.IsGetCpuMatchWinReward9;
		bool isSetFirstClubroomCount = SingletonMonoBehaviour<GameData>.Instance.IsSetFirstClubroomCount;
		
		// These lists are held as the same objects, not copied, and are assigned back after
		// DataClear.
		List<bool> cpuMatchUnlockList = SingletonMonoBehaviour<GameData>.Instance.CpuMatchUnlockList;
		List<int> bonusTrainingLevelUpPointList = SingletonMonoBehaviour<GameData>.Instance.BonusTrainingLevelUpPointList;
				
		List<bool> tutorialUnlockList = SingletonMonoBehaviour<GameData>.Instance.TutorialUnlockList;
		List<MemberData> duplicateMemberList = SingletonMonoBehaviour<GameData>.Instance.DuplicateMemberList;
		System.DateTime? firstMatchTime = null;
		if( SingletonMonoBehaviour<GameData>.Instance.FirstMatchTime != null ) firstMatchTime = SingletonMonoBehaviour<GameData>.Instance.FirstMatchTime;
		#endregion
		// Everything not captured above is reset by DataClear.
		SingletonMonoBehaviour<GameData>.Instance.DataClear();
		
		SingletonMonoBehaviour<GameData>.Instance.Ticket = ticket;
		SingletonMonoBehaviour<GameData>.Instance.Point = point;
		SingletonMonoBehaviour<GameData>.Instance.StartTime = firstPlayDateTime;
		SingletonMonoBehaviour<GameData>.Instance.IsFirstPlay = firstPlay;
		SingletonMonoBehaviour<GameData>.Instance.SNSShareCount = intFacebookShareCount;
		SingletonMonoBehaviour<GameData>.Instance.Sponser = booValSponser;
		SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList = tmpMemberCollectionList;
		SingletonMonoBehaviour<GameData>.Instance.CoachCollectionList = tmpCoachCollectionList;
		SingletonMonoBehaviour<GameData>.Instance.ManagerCollectionList = tmpManagerCollectionList;
		SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList = boolValTitleCollectionList;
		
		SingletonMonoBehaviour<GameData>.Instance.ConsentPolicy = boolValConsentPolicy;
		
		SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList = tmpMyTeamMemberList_0;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList = tmpMyTeamMemberList_1;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List = tmpMyTeamMemberList_2;
		SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List = tmpMyTeamMemberList_3;
		// LastPoint and LastTicket start equal to the carried-over values.
		SingletonMonoBehaviour<GameData>.Instance.LastPoint = point;
		SingletonMonoBehaviour<GameData>.Instance.LastTicket = ticket;
		SingletonMonoBehaviour<GameData>.Instance.Code_0List = tmpCode0List;
		SingletonMonoBehaviour<GameData>.Instance.Code_1List = tmpCode1List;
		SingletonMonoBehaviour<GameData>.Instance.Code_2List = tmpCode2List;
		SingletonMonoBehaviour<GameData>.Instance.Code_3List = tmpCode3List;
		SingletonMonoBehaviour<GameData>.Instance.PlayBGM = playBGM;
		SingletonMonoBehaviour<GameData>.Instance.PlaySE = playSE;
		SingletonMonoBehaviour<GameData>.Instance.IsFirstEnding = takeOverIsFirstEnding;
		SingletonMonoBehaviour<GameData>.Instance.IsFirstEvaluationA = takeOverIsFirstEvaluationA;
		
		SingletonMonoBehaviour<GameData>.Instance.FirstEnterClubroomTime = firstEnterClubroomTime;
		
		SingletonMonoBehaviour<GameData>.Instance.MaxStamina = maxStamina;
		SingletonMonoBehaviour<GameData>.Instance.CurrentStamina = currentStamina;
		SingletonMonoBehaviour<GameData>.Instance.FirstStaminaLostTime = firstSheetStaminaLostTime;
		SingletonMonoBehaviour<GameData>.Instance.RoundCount = roundCount;

		SingletonMonoBehaviour<GameData>.Instance.LastGetLoginBonusDay = lastGetLoginBonusDay;
		SingletonMonoBehaviour<GameData>.Instance.ElapsedDay = elapsedDay;
		SingletonMonoBehaviour<GameData>.Instance.ReadTodayCampaign = readTodayCampaign;
		SingletonMonoBehaviour<GameData>.Instance.LoginBonusFacilityPoint = loginBonusFacilityPoint;
		SingletonMonoBehaviour<GameData>.Instance.LoginBonusPoint = loginBonusPoint;

		SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList = rewardMyTeamMemberList;
		SingletonMonoBehaviour<GameData>.Instance.IsGetCollectionCompleteReward = isGetCollectionCompleteReward;
		SingletonMonoBehaviour<GameData>.Instance.IsGetCpuMatchWinReward5 = isGetCpuMatchWinReward5;
		SingletonMonoBehaviour<GameData>.Instance.IsGetCpuMatchWinReward9 = isGetCpuMatchWinReward9;
		SingletonMonoBehaviour<GameData>.Instance.IsSetFirstClubroomCount = isSetFirstClubroomCount;

		SingletonMonoBehaviour<GameData>.Instance.CpuMatchUnlockList = cpuMatchUnlockList;
		SingletonMonoBehaviour<GameData>.Instance.BonusTrainingLevelUpPointList = bonusTrainingLevelUpPointList;

		SingletonMonoBehaviour<GameData>.Instance.TutorialUnlockList = tutorialUnlockList;
		SingletonMonoBehaviour<GameData>.Instance.DuplicateMemberList = duplicateMemberList;
		SingletonMonoBehaviour<GameData>.Instance.FirstMatchTime = firstMatchTime;
		// Saves once all carried fields are restored, so the stored data holds the combined state.
		SingletonMonoBehaviour<GameData>.Instance.Save();

	}


}
