/*
 * Holds one player's 20 status values and 52 limit-break flags, and answers limit-break and growth
 * questions from them. The constructors fill both lists from a master member record at a chosen
 * level, from an enemy record, from a team record, or from another instance. The team-record
 * constructor is the only one that turns stored break counts into set flags. The flags run four to
 * a status, in status order, so the limit methods find a status's current tier from them and then
 * ask the MemberEntity found by SerialId in DbData for that tier's thresholds. UpdateStatus and
 * UpdateAllStatus raise values but stop them at the current tier's cap. Rot only accepts some
 * values depending on PreRot, so PreRot has to be set before Rot.
 */
using System.Collections.Generic;

public class MemberData {
	/// <summary>
	/// Backing field for Rot. It is written only through the Rot setter's gate, so it can keep an
	/// older value when an assignment is refused.
	/// </summary>
	private int	rot;

	/// <summary>
	/// Leaves both lists empty rather than sized to 20 and 52. Any method here that indexes them
	/// throws ArgumentOutOfRangeException until a caller fills them.
	/// </summary>
	public MemberData () {
		StatusList = new List<double>();
		LimitterStatusList = new List<bool> ();
	}

	/// <summary>
	/// Builds from a master record. limitLevel picks which of the five numbered stat sets (0 to 4)
	/// fills slots 0-12. Any other level leaves those slots at 0, but the position slots 13-19 are
	/// still filled. Position and Grade are not set and stay 0. Every flag starts unset.
	/// </summary>
	public MemberData ( MemberEntity member , int limitLevel ) {
		SerialId = member.SerialId;

		// The 20 zeros must be added first, because assigning through the List indexer to a slot
		// that does not exist yet throws instead of growing the list.
		StatusList = new List<double>();
		for ( int i = 0 ; i < 20 ; i++ ) {
			StatusList.Add(0d);
		}

		// 52 flags are 13 statuses times 4 tiers. Status i owns flags 4*i to 4*i+3.
		LimitterStatusList = new List<bool> ();
		for( int i = 0 ; i < 52 ; i++ ){
			bool limit = false;
			LimitterStatusList.Add(limit);
		}

		// Each case writes the 13 values in the same slot order that the limit methods later read
		// through (int)StatusType. That order has to stay in step with the enum.
		switch ( limitLevel ) {
		case 0:
			StatusList[0] = member.Meet0;
			StatusList[1] = member.Power0;
			StatusList[2] = member.Run0;
			StatusList[3] = member.Throw0;
			StatusList[4] = member.Defensive0;
			StatusList[5] = member.Speed0;
			StatusList[6] = member.Control0;
			StatusList[7] = member.Stamina0;
			StatusList[8] = member.Slider0;
			StatusList[9] = member.Curve0;
			StatusList[10] = member.Fork0;
			StatusList[11] = member.Sinker0;
			StatusList[12] = member.Shoot0;
			break;
		case 1:
			StatusList[0] = member.Meet1;
			StatusList[1] = member.Power1;
			StatusList[2] = member.Run1;
			StatusList[3] = member.Throw1;
			StatusList[4] = member.Defensive1;
			StatusList[5] = member.Speed1;
			StatusList[6] = member.Control1;
			StatusList[7] = member.Stamina1;
			StatusList[8] = member.Slider1;
			StatusList[9] = member.Curve1;
			StatusList[10] = member.Fork1;
			StatusList[11] = member.Sinker1;
			StatusList[12] = member.Shoot1;
			break;
		case 2:
			StatusList[0] = member.Meet2;
			StatusList[1] = member.Power2;
			StatusList[2] = member.Run2;
			StatusList[3] = member.Throw2;
			StatusList[4] = member.Defensive2;
			StatusList[5] = member.Speed2;
			StatusList[6] = member.Control2;
			StatusList[7] = member.Stamina2;
			StatusList[8] = member.Slider2;
			StatusList[9] = member.Curve2;
			StatusList[10] = member.Fork2;
			StatusList[11] = member.Sinker2;
			StatusList[12] = member.Shoot2;
			break;
		case 3:
			StatusList[0] = member.Meet3;
			StatusList[1] = member.Power3;
			StatusList[2] = member.Run3;
			StatusList[3] = member.Throw3;
			StatusList[4] = member.Defensive3;
			StatusList[5] = member.Speed3;
			StatusList[6] = member.Control3;
			StatusList[7] = member.Stamina3;
			StatusList[8] = member.Slider3;
			StatusList[9] = member.Curve3;
			StatusList[10] = member.Fork3;
			StatusList[11] = member.Sinker3;
			StatusList[12] = member.Shoot3;
			break;
		case 4:
			StatusList[0] = member.Meet4;
			StatusList[1] = member.Power4;
			StatusList[2] = member.Run4;
			StatusList[3] = member.Throw4;
			StatusList[4] = member.Defensive4;
			StatusList[5] = member.Speed4;
			StatusList[6] = member.Control4;
			StatusList[7] = member.Stamina4;
			StatusList[8] = member.Slider4;
			StatusList[9] = member.Curve4;
			StatusList[10] = member.Fork4;
			StatusList[11] = member.Sinker4;
			StatusList[12] = member.Shoot4;
			break;
		}
		// The position values are stored as doubles in slots 13-19 after the ability values. That
		// is why the list holds 20 entries while only slots 0-12 have limit flags.
		StatusList[13] = (double)member.Pitcher;
		StatusList[14] = (double)member.Catcher;
		StatusList[15] = (double)member.First;
		StatusList[16] = (double)member.Second;
		StatusList[17] = (double)member.Third;
		StatusList[18] = (double)member.Short;
		StatusList[19] = (double)member.Outfielder;
	}

	/// <summary>
	/// Builds from an enemy record, which has a single stat set and no level choice. Unlike the
	/// master-record constructor, it also copies Position and Grade. All flags stay unset, so every
	/// status reads as tier 0.
	/// </summary>
	public MemberData ( EnemyEntity enemy ) {
		SerialId = enemy.SerialId;
		Position = enemy.Position;
		Grade = enemy.Grade;

		StatusList = new List<double>();
		for ( int i = 0 ; i < 20 ; i++ ) {
			StatusList.Add(0d);
		}
		LimitterStatusList = new List<bool> ();
		for( int i = 0 ; i < 52 ; i++ ){
			bool limit = false;
			LimitterStatusList.Add(limit);
		}

		StatusList[13] = (double)enemy.Pitcher;
		StatusList[14] = (double)enemy.Catcher;
		StatusList[15] = (double)enemy.First;
		StatusList[16] = (double)enemy.Second;
		StatusList[17] = (double)enemy.Third;
		StatusList[18] = (double)enemy.Short;
		StatusList[19] = (double)enemy.Outfielder;

		StatusList[0] = enemy.Meet;
		StatusList[1] = enemy.Power;
		StatusList[2] = enemy.Run;
		StatusList[3] = enemy.Throw;
		StatusList[4] = enemy.Defensive;
		StatusList[5] = enemy.Speed;
		StatusList[6] = enemy.Control;
		StatusList[7] = enemy.Stamina;
		StatusList[8] = enemy.Slider;
		StatusList[9] = enemy.Curve;
		StatusList[10] = enemy.Fork;
		StatusList[11] = enemy.Sinker;
		StatusList[12] = enemy.Shoot;

	}

	/// <summary>
	/// Builds from a team record. SerialId comes from the MemberEntity that DbData returns for the
	/// team record's id, so that lookup must succeed or the next line fails. Values and positions
	/// come from the team record itself, and its per-status break counts become flags.
	/// </summary>
	public MemberData ( MyTeamEntity myTeamMember ) {
		MemberEntity member = SingletonMonoBehaviour<DbData>.Instance.getMember(myTeamMember.SerialId);
		SerialId = member.SerialId;
		
		StatusList = new List<double>();
		for ( int i = 0 ; i < 20 ; i++ ) {
			double status = 0d;
			StatusList.Add(status);
		}
		
		LimitterStatusList = new List<bool> ();
		for( int i = 0 ; i < 52 ; i++ ){
			bool limit = false;
			LimitterStatusList.Add(limit);
		}
		
		StatusList[13] = (double)myTeamMember.Pitcher;
		StatusList[14] = (double)myTeamMember.Catcher;
		StatusList[15] = (double)myTeamMember.First;
		StatusList[16] = (double)myTeamMember.Second;
		StatusList[17] = (double)myTeamMember.Third;
		StatusList[18] = (double)myTeamMember.Short;
		StatusList[19] = (double)myTeamMember.Outfielder;
		
		StatusList[0] = myTeamMember.Meet;
		StatusList[1] = myTeamMember.Power;
		StatusList[2] = myTeamMember.Run;
		StatusList[3] = myTeamMember.Throw;
		StatusList[4] = myTeamMember.Defensive;
		StatusList[5] = myTeamMember.Speed;
		StatusList[6] = myTeamMember.Control;
		StatusList[7] = myTeamMember.Stamina;
		StatusList[8] = myTeamMember.Slider;
		StatusList[9] = myTeamMember.Curve;
		StatusList[10] = myTeamMember.Fork;
		StatusList[11] = myTeamMember.Sinker;
		StatusList[12] = myTeamMember.Shoot;

		// For each of the 13 statuses, a break count n sets that status's flags in order. For
		// example, a count of 2 for Meet sets flags 0 and 1. A count of 4 sets flags 0 to 3. A
		// count of 6 sets flags 0 to 2, then sets flag 3 three times. A count of 0 or less sets
		// nothing. Counts above 4 therefore act like 4.
		for ( int i = 0 ; i < 13 ; i++ ) {
			switch ( i ) {
			case 0:
				// The inner switch maps pass j to a flag offset. Passes 0-2 go to their own flag,
				// and every pass from 3 on falls to the default, the status's fourth flag.
				for(int j = 0; j < myTeamMember.MeetLimitBreak; j++){
					switch (j) {
					case 0:
						LimitterStatusList[0] = true;
						break;
					case 1:
						LimitterStatusList[1] = true;
						break;
					case 2:
						LimitterStatusList[2] = true;
						break;
					default:
						LimitterStatusList[3] = true;
						break;
					}
				}
				break;
			case 1:
				// Same count-to-flag pattern for Power on flags 4-7. Each later case shifts by
				// four flags.
				for(int j = 0; j < myTeamMember.PowerLimitBreak; j++){
					switch (j) {
					case 0:
						LimitterStatusList[4] = true;
						break;
					case 1:
						LimitterStatusList[5] = true;
						break;
					case 2:
						LimitterStatusList[6] = true;
						break;
					default:
						LimitterStatusList[7] = true;
						break;
					}
				}
				break;
			case 2:
				for(int j = 0; j < myTeamMember.RunLimitBreak; j++){
					switch (j) {
					case 0:
						LimitterStatusList[8] = true;
						break;
					case 1:
						LimitterStatusList[9] = true;
						break;
					case 2:
						LimitterStatusList[10] = true;
						break;
					default:
						LimitterStatusList[11] = true;
						break;
					}
				}
				break;
			case 3:
				for(int j = 0; j < myTeamMember.ThrowLimitBreak; j++){
					switch (j) {
					case 0:
						LimitterStatusList[12] = true;
						break;
					case 1:
						LimitterStatusList[13] = true;
						break;
					case 2:
						LimitterStatusList[14] = true;
						break;
					default:
						LimitterStatusList[15] = true;
						break;
					}
				}
				break;
			case 4:
				for(int j = 0; j < myTeamMember.DefensiveLimitBreak; j++){
					switch (j) {
					case 0:
						LimitterStatusList[16] = true;
						break;
					case 1:
						LimitterStatusList[17] = true;
						break;
					case 2:
						LimitterStatusList[18] = true;
						break;
					default:
						LimitterStatusList[19] = true;
						break;
					}
				}
				break;
			case 5:
				for(int j = 0; j < myTeamMember.SpeedLimitBreak; j++){
					switch (j) {
					case 0:
						LimitterStatusList[20] = true;
						break;
					case 1:
						LimitterStatusList[21] = true;
						break;
					case 2:
						LimitterStatusList[22] = true;
						break;
					default:
						LimitterStatusList[23] = true;
						break;
					}
				}
				break;
			case 6:
				for(int j = 0; j < myTeamMember.ControlLimitBreak; j++){
					switch (j) {
					case 0:
						LimitterStatusList[24] = true;
						break;
					case 1:
						LimitterStatusList[25] = true;
						break;
					case 2:
						LimitterStatusList[26] = true;
						break;
					default:
						LimitterStatusList[27] = true;
						break;
					}
				}
				break;
			case 7:
				for(int j = 0; j < myTeamMember.StaminaLimitBreak; j++){
					switch (j) {
					case 0:
						LimitterStatusList[28] = true;
						break;
					case 1:
						LimitterStatusList[29] = true;
						break;
					case 2:
						LimitterStatusList[30] = true;
						break;
					default:
						LimitterStatusList[31] = true;
						break;
					}
				}
				break;
			case 8:
				for(int j = 0; j < myTeamMember.SliderLimitBreak; j++){
					switch (j) {
					case 0:
						LimitterStatusList[32] = true;
						break;
					case 1:
						LimitterStatusList[33] = true;
						break;
					case 2:
						LimitterStatusList[34] = true;
						break;
					default:
						LimitterStatusList[35] = true;
						break;
					}
				}
				break;
			case 9:
				for(int j = 0; j < myTeamMember.CurveLimitBreak; j++){
					switch (j) {
					case 0:
						LimitterStatusList[36] = true;
						break;
					case 1:
						LimitterStatusList[37] = true;
						break;
					case 2:
						LimitterStatusList[38] = true;
						break;
					default:
						LimitterStatusList[39] = true;
						break;
					}
				}
				break;
			case 10:
				for(int j = 0; j < myTeamMember.ForkLimitBreak; j++){
					switch (j) {
					case 0:
						LimitterStatusList[40] = true;
						break;
					case 1:
						LimitterStatusList[41] = true;
						break;
					case 2:
						LimitterStatusList[42] = true;
						break;
					default:
						LimitterStatusList[43] = true;
						break;
					}
				}
				break;
			case 11:
				for(int j = 0; j < myTeamMember.SinkerLimitBreak; j++){
					switch (j) {
					case 0:
						LimitterStatusList[44] = true;
						break;
					case 1:
						LimitterStatusList[45] = true;
						break;
					case 2:
						LimitterStatusList[46] = true;
						break;
					default:
						LimitterStatusList[47] = true;
						break;
					}
				}
				break;
			case 12:
				for(int j = 0; j < myTeamMember.ShootLimitBreak; j++){
					switch (j) {
					case 0:
						LimitterStatusList[48] = true;
						break;
					case 1:
						LimitterStatusList[49] = true;
						break;
					case 2:
						LimitterStatusList[50] = true;
						break;
					default:
						LimitterStatusList[51] = true;
						break;
					}
				}
				break;
			}
		}

	}

	/// <summary>
	/// Copies another instance into fresh lists. Later edits to this copy's StatusList or
	/// LimitterStatusList do not reach the master's lists.
	/// </summary>
	public MemberData ( MemberData master ) {
		SerialId = master.SerialId;
		Position = master.Position;
		Grade = master.Grade;
		// PreRot is copied before Rot on purpose. The Rot setter checks PreRot, so copying Rot
		// first would test against 0 and could drop a master Rot of 2.
		PreRot = master.PreRot;
		Rot = master.Rot;
		StatusList = new List<double>();
		// Copies whatever length the master has. Copying an instance made by the parameterless
		// constructor gives empty lists again.
		foreach( double status in master.StatusList ){
			StatusList.Add(status);
		}
		LimitterStatusList = new List<bool> ();
		foreach ( bool limit in master.LimitterStatusList ) {
			LimitterStatusList.Add(limit);
		}
	}

	/// <summary>
	/// Key that the limit methods pass to DbData.getMember each time they run. It must name an
	/// existing member for them to work.
	/// </summary>
	public int SerialId { get; set; }

	/// <summary>
	/// Set only by the enemy and copy constructors; stays 0 otherwise.
	/// </summary>
	public int Position { get; set; }

	/// <summary>
	/// Like Position, set only by the enemy and copy constructors.
	/// </summary>
	public int Grade { get; set; }

	/// <summary>
	/// Slots 0-12 are ability values indexed by (int)StatusType. Slots 13-19 are position values
	/// stored as doubles.
	/// </summary>
	public List <double>StatusList { get; set; }

	/// <summary>
	/// Four tier flags per status, in status order. The count of leading set flags is the status's
	/// tier, 0 to 4.
	/// </summary>
	public List <bool>LimitterStatusList { get; set; }

	/// <summary>
	/// Value whose accepted assignments depend on PreRot. A refused assignment is silently ignored,
	/// and the old value stays.
	/// </summary>
	public int Rot {
		get {
			return this.rot;
		}
		set {
			// Assigning 1 works only when PreRot is 1 or less. Assigning 2 works only when PreRot
			// is 1 or more. Any other value is always stored. For example, with PreRot 2, setting
			// Rot to 1 is ignored. With PreRot 0, setting Rot to 2 is ignored. With PreRot 1, both
			// are accepted.
			switch( value ) {
			case 1:
				if( PreRot <= 1 ) {
					this.rot = value;
				}
				break;

			case 2:
				if( 1 <= PreRot ) {
					this.rot = value;
				}
				break;

			default:
				this.rot = value;
				break;
			}
		}
	}

	/// <summary>
	/// Gate value read by the Rot setter. It must be set before Rot for the intended check to
	/// apply.
	/// </summary>
	public int PreRot { get; set; }

	/// <summary>
	/// True when the status's next tier can be broken and paid for. All three conditions below must
	/// hold: a later tier exists, the current value has reached the current tier's limit, and
	/// GameData's Point covers the cost for that tier.
	/// </summary>
	public bool IsCanLimitBreakWithPoint ( MemberEntity.StatusType type ) {
		// Fetched fresh on every call, so it reflects whatever DbData holds for SerialId at that
		// moment.
		MemberEntity member = SingletonMonoBehaviour<DbData>.Instance.getMember (SerialId);

		// If all four flags of the status are set, limitType stays -1 and is passed on as-is. The
		// cost then stays -1.
		int limitType = -1;
		int point = -1;
		// Each case takes the first unset flag as the tier to break. The matching cost is read
		// from LimitBreakPointList, using the status's row and the First to Fourth column for that
		// tier.
		switch( type ) {
		case MemberEntity.StatusType.Meet:
			if( !LimitterStatusList[0]){
				limitType = 0;
				// Row 0 here and row n in later cases is the status's position in the order Meet
				// to Shoot. The list must have at least 13 rows.
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[0].First;
			}else if( !LimitterStatusList[1]){
				limitType = 1;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[0].Second;
			}else if( !LimitterStatusList[2]){
				limitType = 2;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[0].Third;
			}else if( !LimitterStatusList[3]){
				limitType = 3;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[0].Fourth;
			}
			break;
		case MemberEntity.StatusType.Power:
			if( !LimitterStatusList[4]){
				limitType = 0;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[1].First;
			}else if( !LimitterStatusList[5]){
				limitType = 1;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[1].Second;
			}else if( !LimitterStatusList[6]){
				limitType = 2;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[1].Third;
			}else if( !LimitterStatusList[7]){
				limitType = 3;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[1].Fourth;
			}
			break;
		case MemberEntity.StatusType.Run:
			if( !LimitterStatusList[8]){
				limitType = 0;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[2].First;
			}else if( !LimitterStatusList[9]){
				limitType = 1;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[2].Second;
			}else if( !LimitterStatusList[10]){
				limitType = 2;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[2].Third;
			}else if( !LimitterStatusList[11]){
				limitType = 3;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[2].Fourth;
			}
			break;
		case MemberEntity.StatusType.Throw:
			if( !LimitterStatusList[12]){
				limitType = 0;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[3].First;
			}else if( !LimitterStatusList[13]){
				limitType = 1;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[3].Second;
			}else if( !LimitterStatusList[14]){
				limitType = 2;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[3].Third;
			}else if( !LimitterStatusList[15]){
				limitType = 3;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[3].Fourth;
			}
			break;
		case MemberEntity.StatusType.Defense:
			if( !LimitterStatusList[16]){
				limitType = 0;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[4].First;
			}else if( !LimitterStatusList[17]){
				limitType = 1;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[4].Second;
			}else if( !LimitterStatusList[18]){
				limitType = 2;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[4].Third;
			}else if( !LimitterStatusList[19]){
				limitType = 3;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[4].Fourth;
			}
			break;
		case MemberEntity.StatusType.Speed:
			if( !LimitterStatusList[20]){
				limitType = 0;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[5].First;
			}else if( !LimitterStatusList[21]){
				limitType = 1;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[5].Second;
			}else if( !LimitterStatusList[22]){
				limitType = 2;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[5].Third;
			}else if( !LimitterStatusList[23]){
				limitType = 3;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[5].Fourth;
			}
			break;
		case MemberEntity.StatusType.Control:
			if( !LimitterStatusList[24]){
				limitType = 0;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[6].First;
			}else if( !LimitterStatusList[25]){
				limitType = 1;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[6].Second;
			}else if( !LimitterStatusList[26]){
				limitType = 2;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[6].Third;
			}else if( !LimitterStatusList[27]){
				limitType = 3;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[6].Fourth;
			}
			break;
		case MemberEntity.StatusType.Stamina:
			if( !LimitterStatusList[28]){
				limitType = 0;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[7].First;
			}else if( !LimitterStatusList[29]){
				limitType = 1;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[7].Second;
			}else if( !LimitterStatusList[30]){
				limitType = 2;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[7].Third;
			}else if( !LimitterStatusList[31]){
				limitType = 3;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[7].Fourth;
			}
			break;
		case MemberEntity.StatusType.Slider:
			if( !LimitterStatusList[32]){
				limitType = 0;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[8].First;
			}else if( !LimitterStatusList[33]){
				limitType = 1;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[8].Second;
			}else if( !LimitterStatusList[34]){
				limitType = 2;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[8].Third;
			}else if( !LimitterStatusList[35]){
				limitType = 3;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[8].Fourth;
			}
			break;
		case MemberEntity.StatusType.Curve:
			if( !LimitterStatusList[36]){
				limitType = 0;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[9].First;
			}else if( !LimitterStatusList[37]){
				limitType = 1;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[9].Second;
			}else if( !LimitterStatusList[38]){
				limitType = 2;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[9].Third;
			}else if( !LimitterStatusList[39]){
				limitType = 3;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[9].Fourth;
			}
			break;
		case MemberEntity.StatusType.Fork:
			if( !LimitterStatusList[40]){
				limitType = 0;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[10].First;
			}else if( !LimitterStatusList[41]){
				limitType = 1;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[10].Second;
			}else if( !LimitterStatusList[42]){
				limitType = 2;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[10].Third;
			}else if( !LimitterStatusList[43]){
				limitType = 3;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[10].Fourth;
			}
			break;
		case MemberEntity.StatusType.Sinker:
			if( !LimitterStatusList[44]){
				limitType = 0;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[11].First;
			}else if( !LimitterStatusList[45]){
				limitType = 1;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[11].Second;
			}else if( !LimitterStatusList[46]){
				limitType = 2;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[11].Third;
			}else if( !LimitterStatusList[47]){
				limitType = 3;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[11].Fourth;
			}
			break;
		case MemberEntity.StatusType.Shoot:
			if( !LimitterStatusList[48]){
				limitType = 0;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[12].First;
			}else if( !LimitterStatusList[49]){
				limitType = 1;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[12].Second;
			}else if( !LimitterStatusList[50]){
				limitType = 2;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[12].Third;
			}else if( !LimitterStatusList[51]){
				limitType = 3;
				point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList[12].Fourth;
			}
			break;
		}
		// The status value is rounded to one decimal before the compare, so a value of 59.96
		// counts as 60.0 against a limit of 60. Math.Round's default here rounds exact halves to
		// the even digit. The point test passes when Point is at least the cost. For example,
		// Point 100 passes a cost of 100 but not a cost of 101.
		if( member.NextNextLimit(type, limitType) != 0 && 
		   ( member.NextLimit(type, limitType) <= System.Math.Round( StatusList[(int)type], 1 ) ) &&
		   0 <= SingletonMonoBehaviour<GameData>.Instance.Point - point ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same tier search and the same two limit conditions as IsCanLimitBreakWithPoint, without
	/// reading any cost or Point. It can be true while the paid version is false.
	/// </summary>
	public bool IsCanLimitBreak ( MemberEntity.StatusType type ) {
		MemberEntity member = SingletonMonoBehaviour<DbData>.Instance.getMember (SerialId);
		int limitType = -1;
		switch( type ) {
		case MemberEntity.StatusType.Meet:
			if( !LimitterStatusList[0]){
				limitType = 0;
			}else if( !LimitterStatusList[1]){
				limitType = 1;
			}else if( !LimitterStatusList[2]){
				limitType = 2;
			}else if( !LimitterStatusList[3]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Power:
			if( !LimitterStatusList[4]){
				limitType = 0;
			}else if( !LimitterStatusList[5]){
				limitType = 1;
			}else if( !LimitterStatusList[6]){
				limitType = 2;
			}else if( !LimitterStatusList[7]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Run:
			if( !LimitterStatusList[8]){
				limitType = 0;
			}else if( !LimitterStatusList[9]){
				limitType = 1;
			}else if( !LimitterStatusList[10]){
				limitType = 2;
			}else if( !LimitterStatusList[11]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Throw:
			if( !LimitterStatusList[12]){
				limitType = 0;
			}else if( !LimitterStatusList[13]){
				limitType = 1;
			}else if( !LimitterStatusList[14]){
				limitType = 2;
			}else if( !LimitterStatusList[15]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Defense:
			if( !LimitterStatusList[16]){
				limitType = 0;
			}else if( !LimitterStatusList[17]){
				limitType = 1;
			}else if( !LimitterStatusList[18]){
				limitType = 2;
			}else if( !LimitterStatusList[19]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Speed:
			if( !LimitterStatusList[20]){
				limitType = 0;
			}else if( !LimitterStatusList[21]){
				limitType = 1;
			}else if( !LimitterStatusList[22]){
				limitType = 2;
			}else if( !LimitterStatusList[23]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Control:
			if( !LimitterStatusList[24]){
				limitType = 0;
			}else if( !LimitterStatusList[25]){
				limitType = 1;
			}else if( !LimitterStatusList[26]){
				limitType = 2;
			}else if( !LimitterStatusList[27]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Stamina:
			if( !LimitterStatusList[28]){
				limitType = 0;
			}else if( !LimitterStatusList[29]){
				limitType = 1;
			}else if( !LimitterStatusList[30]){
				limitType = 2;
			}else if( !LimitterStatusList[31]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Slider:
			if( !LimitterStatusList[32]){
				limitType = 0;
			}else if( !LimitterStatusList[33]){
				limitType = 1;
			}else if( !LimitterStatusList[34]){
				limitType = 2;
			}else if( !LimitterStatusList[35]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Curve:
			if( !LimitterStatusList[36]){
				limitType = 0;
			}else if( !LimitterStatusList[37]){
				limitType = 1;
			}else if( !LimitterStatusList[38]){
				limitType = 2;
			}else if( !LimitterStatusList[39]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Fork:
			if( !LimitterStatusList[40]){
				limitType = 0;
			}else if( !LimitterStatusList[41]){
				limitType = 1;
			}else if( !LimitterStatusList[42]){
				limitType = 2;
			}else if( !LimitterStatusList[43]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Sinker:
			if( !LimitterStatusList[44]){
				limitType = 0;
			}else if( !LimitterStatusList[45]){
				limitType = 1;
			}else if( !LimitterStatusList[46]){
				limitType = 2;
			}else if( !LimitterStatusList[47]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Shoot:
			if( !LimitterStatusList[48]){
				limitType = 0;
			}else if( !LimitterStatusList[49]){
				limitType = 1;
			}else if( !LimitterStatusList[50]){
				limitType = 2;
			}else if( !LimitterStatusList[51]){
				limitType = 3;
			}
			break;
		}
		// Both the later-tier check and the reached-limit check are needed. A status at its limit
		// but on its last tier returns false.
		if( member.NextNextLimit(type, limitType) != 0 && 
		   ( member.NextLimit(type, limitType) <= System.Math.Round( StatusList[(int)type], 1 ) ) ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Checks only that the member has a further tier after the current one, ignoring the status
	/// value and points.
	/// </summary>
	public bool IsCanUseSeasoning ( MemberEntity.StatusType type ) {
		MemberEntity member = SingletonMonoBehaviour<DbData>.Instance.getMember (SerialId);
		
		int limitType = -1;
		switch( type ) {
		case MemberEntity.StatusType.Meet:
			if( !LimitterStatusList[0]){
				limitType = 0;
			}else if( !LimitterStatusList[1]){
				limitType = 1;
			}else if( !LimitterStatusList[2]){
				limitType = 2;
			}else if( !LimitterStatusList[3]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Power:
			if( !LimitterStatusList[4]){
				limitType = 0;
			}else if( !LimitterStatusList[5]){
				limitType = 1;
			}else if( !LimitterStatusList[6]){
				limitType = 2;
			}else if( !LimitterStatusList[7]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Run:
			if( !LimitterStatusList[8]){
				limitType = 0;
			}else if( !LimitterStatusList[9]){
				limitType = 1;
			}else if( !LimitterStatusList[10]){
				limitType = 2;
			}else if( !LimitterStatusList[11]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Throw:
			if( !LimitterStatusList[12]){
				limitType = 0;
			}else if( !LimitterStatusList[13]){
				limitType = 1;
			}else if( !LimitterStatusList[14]){
				limitType = 2;
			}else if( !LimitterStatusList[15]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Defense:
			if( !LimitterStatusList[16]){
				limitType = 0;
			}else if( !LimitterStatusList[17]){
				limitType = 1;
			}else if( !LimitterStatusList[18]){
				limitType = 2;
			}else if( !LimitterStatusList[19]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Speed:
			if( !LimitterStatusList[20]){
				limitType = 0;
			}else if( !LimitterStatusList[21]){
				limitType = 1;
			}else if( !LimitterStatusList[22]){
				limitType = 2;
			}else if( !LimitterStatusList[23]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Control:
			if( !LimitterStatusList[24]){
				limitType = 0;
			}else if( !LimitterStatusList[25]){
				limitType = 1;
			}else if( !LimitterStatusList[26]){
				limitType = 2;
			}else if( !LimitterStatusList[27]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Stamina:
			if( !LimitterStatusList[28]){
				limitType = 0;
			}else if( !LimitterStatusList[29]){
				limitType = 1;
			}else if( !LimitterStatusList[30]){
				limitType = 2;
			}else if( !LimitterStatusList[31]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Slider:
			if( !LimitterStatusList[32]){
				limitType = 0;
			}else if( !LimitterStatusList[33]){
				limitType = 1;
			}else if( !LimitterStatusList[34]){
				limitType = 2;
			}else if( !LimitterStatusList[35]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Curve:
			if( !LimitterStatusList[36]){
				limitType = 0;
			}else if( !LimitterStatusList[37]){
				limitType = 1;
			}else if( !LimitterStatusList[38]){
				limitType = 2;
			}else if( !LimitterStatusList[39]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Fork:
			if( !LimitterStatusList[40]){
				limitType = 0;
			}else if( !LimitterStatusList[41]){
				limitType = 1;
			}else if( !LimitterStatusList[42]){
				limitType = 2;
			}else if( !LimitterStatusList[43]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Sinker:
			if( !LimitterStatusList[44]){
				limitType = 0;
			}else if( !LimitterStatusList[45]){
				limitType = 1;
			}else if( !LimitterStatusList[46]){
				limitType = 2;
			}else if( !LimitterStatusList[47]){
				limitType = 3;
			}
			break;
		case MemberEntity.StatusType.Shoot:
			if( !LimitterStatusList[48]){
				limitType = 0;
			}else if( !LimitterStatusList[49]){
				limitType = 1;
			}else if( !LimitterStatusList[50]){
				limitType = 2;
			}else if( !LimitterStatusList[51]){
				limitType = 3;
			}
			break;
		}
		// The status value plays no part here, so this can be true while IsCanLimitBreak is false.
		if( member.NextNextLimit(type, limitType) != 0 ) {
			return true;
		}
		return false;
	}


	/// <summary>
	/// Returns a threshold for the status's current tier, 0-4. A limitType of 0 asks for the
	/// previous limit. Any other value asks for the next limit, which the update methods use as a
	/// cap.
	/// </summary>
	public double GetLimitStatusValue( MemberEntity.StatusType type, int limitType ){
		MemberEntity member = SingletonMonoBehaviour<DbData>.Instance.getMember (SerialId);
		// Unlike the three checks above, a fully broken status yields tier 4 rather than -1. A
		// type outside the 13 cases leaves it at -1.
		int limit = -1;
		switch( type ) {
		case MemberEntity.StatusType.Meet:
			if( !LimitterStatusList[0]){
				limit = 0;
			}else if( !LimitterStatusList[1]){
				limit = 1;
			}else if( !LimitterStatusList[2]){
				limit = 2;
			}else if( !LimitterStatusList[3]){
				limit = 3;
			} else  {
				limit = 4;
			}
			break;
		case MemberEntity.StatusType.Power:
			if( !LimitterStatusList[4]){
				limit = 0;
			}else if( !LimitterStatusList[5]){
				limit = 1;
			}else if( !LimitterStatusList[6]){
				limit = 2;
			}else if( !LimitterStatusList[7]){
				limit = 3;
			} else  {
				limit = 4;
			}
			break;
		case MemberEntity.StatusType.Run:
			if( !LimitterStatusList[8]){
				limit = 0;
			}else if( !LimitterStatusList[9]){
				limit = 1;
			}else if( !LimitterStatusList[10]){
				limit = 2;
			}else if( !LimitterStatusList[11]){
				limit = 3;
			} else  {
				limit = 4;
			}
			break;
		case MemberEntity.StatusType.Throw:
			if( !LimitterStatusList[12]){
				limit = 0;
			}else if( !LimitterStatusList[13]){
				limit = 1;
			}else if( !LimitterStatusList[14]){
				limit = 2;
			}else if( !LimitterStatusList[15]){
				limit = 3;
			} else  {
				limit = 4;
			}
			break;
		case MemberEntity.StatusType.Defense:
			if( !LimitterStatusList[16]){
				limit = 0;
			}else if( !LimitterStatusList[17]){
				limit = 1;
			}else if( !LimitterStatusList[18]){
				limit = 2;
			}else if( !LimitterStatusList[19]){
				limit = 3;
			} else  {
				limit = 4;
			}
			break;
		case MemberEntity.StatusType.Speed:
			if( !LimitterStatusList[20]){
				limit = 0;
			}else if( !LimitterStatusList[21]){
				limit = 1;
			}else if( !LimitterStatusList[22]){
				limit = 2;
			}else if( !LimitterStatusList[23]){
				limit = 3;
			} else  {
				limit = 4;
			}
			break;
		case MemberEntity.StatusType.Control:
			if( !LimitterStatusList[24]){
				limit = 0;
			}else if( !LimitterStatusList[25]){
				limit = 1;
			}else if( !LimitterStatusList[26]){
				limit = 2;
			}else if( !LimitterStatusList[27]){
				limit = 3;
			} else  {
				limit = 4;
			}
			break;
		case MemberEntity.StatusType.Stamina:
			if( !LimitterStatusList[28]){
				limit = 0;
			}else if( !LimitterStatusList[29]){
				limit = 1;
			}else if( !LimitterStatusList[30]){
				limit = 2;
			}else if( !LimitterStatusList[31]){
				limit = 3;
			} else  {
				limit = 4;
			}
			break;
		case MemberEntity.StatusType.Slider:
			if( !LimitterStatusList[32]){
				limit = 0;
			}else if( !LimitterStatusList[33]){
				limit = 1;
			}else if( !LimitterStatusList[34]){
				limit = 2;
			}else if( !LimitterStatusList[35]){
				limit = 3;
			} else  {
				limit = 4;
			}
			break;
		case MemberEntity.StatusType.Curve:
			if( !LimitterStatusList[36]){
				limit = 0;
			}else if( !LimitterStatusList[37]){
				limit = 1;
			}else if( !LimitterStatusList[38]){
				limit = 2;
			}else if( !LimitterStatusList[39]){
				limit = 3;
			} else  {
				limit = 4;
			}
			break;
		case MemberEntity.StatusType.Fork:
			if( !LimitterStatusList[40]){
				limit = 0;
			}else if( !LimitterStatusList[41]){
				limit = 1;
			}else if( !LimitterStatusList[42]){
				limit = 2;
			}else if( !LimitterStatusList[43]){
				limit = 3;
			} else  {
				limit = 4;
			}
			break;
		case MemberEntity.StatusType.Sinker:
			if( !LimitterStatusList[44]){
				limit = 0;
			}else if( !LimitterStatusList[45]){
				limit = 1;
			}else if( !LimitterStatusList[46]){
				limit = 2;
			}else if( !LimitterStatusList[47]){
				limit = 3;
			} else  {
				limit = 4;
			}
			break;
		case MemberEntity.StatusType.Shoot:
			if( !LimitterStatusList[48]){
				limit = 0;
			}else if( !LimitterStatusList[49]){
				limit = 1;
			}else if( !LimitterStatusList[50]){
				limit = 2;
			}else if( !LimitterStatusList[51]){
				limit = 3;
			} else  {
				limit = 4;
			}
			break;
		}
		// Only 0 selects PreviousLimit. Passing 1, 2 or -1 all go to NextLimit.
		if (limitType == 0) {
			return member.PreviousLimit (type, limit);
		} else {
			return member.NextLimit(type, limit);
		}
	}

	/// <summary>
	/// Counts the leading set flags of the status, giving a tier of 0 to 4. It returns -1 for a
	/// type outside the 13 statuses. A set flag after an unset one is not counted, so flags set out
	/// of order read as the lower tier.
	/// </summary>
	public int GetLimit(MemberEntity.StatusType type)
	{
		switch (type)
		{
		case MemberEntity.StatusType.Meet:
			if (!LimitterStatusList[0])
			{
				return 0;
			}
			else if (!LimitterStatusList[1])
			{
				return 1;
			}
			else if (!LimitterStatusList[2])
			{
				return 2;
			}
			else if (!LimitterStatusList[3])
			{
				return 3;
			}
			else
			{
				return 4;
			}
		case MemberEntity.StatusType.Power:
			if (!LimitterStatusList[4])
			{
				return 0;
			}
			else if (!LimitterStatusList[5])
			{
				return 1;
			}
			else if (!LimitterStatusList[6])
			{
				return 2;
			}
			else if (!LimitterStatusList[7])
			{
				return 3;
			}
			else
			{
				return 4;
			}
		case MemberEntity.StatusType.Run:
			if (!LimitterStatusList[8])
			{
				return 0;
			}
			else if (!LimitterStatusList[9])
			{
				return 1;
			}
			else if (!LimitterStatusList[10])
			{
				return 2;
			}
			else if (!LimitterStatusList[11])
			{
				return 3;
			}
			else
			{
				return 4;
			}
		case MemberEntity.StatusType.Throw:
			if (!LimitterStatusList[12])
			{
				return 0;
			}
			else if (!LimitterStatusList[13])
			{
				return 1;
			}
			else if (!LimitterStatusList[14])
			{
				return 2;
			}
			else if (!LimitterStatusList[15])
			{
				return 3;
			}
			else
			{
				return 4;
			}
		case MemberEntity.StatusType.Speed:
			if (!LimitterStatusList[20])
			{
				return 0;
			}
			else if (!LimitterStatusList[21])
			{
				return 1;
			}
			else if (!LimitterStatusList[22])
			{
				return 2;
			}
			else if (!LimitterStatusList[23])
			{
				return 3;
			}
			else
			{
				return 4;
			}
		case MemberEntity.StatusType.Control:
			if (!LimitterStatusList[24])
			{
				return 0;
			}
			else if (!LimitterStatusList[25])
			{
				return 1;
			}
			else if (!LimitterStatusList[26])
			{
				return 2;
			}
			else if (!LimitterStatusList[27])
			{
				return 3;
			}
			else
			{
				return 4;
			}
		case MemberEntity.StatusType.Stamina:
			if (!LimitterStatusList[28])
			{
				return 0;
			}
			else if (!LimitterStatusList[29])
			{
				return 1;
			}
			else if (!LimitterStatusList[30])
			{
				return 2;
			}
			else if (!LimitterStatusList[31])
			{
				return 3;
			}
			else
			{
				return 4;
			}
		case MemberEntity.StatusType.Slider:
			if (!LimitterStatusList[32])
			{
				return 0;
			}
			else if (!LimitterStatusList[33])
			{
				return 1;
			}
			else if (!LimitterStatusList[34])
			{
				return 2;
			}
			else if (!LimitterStatusList[35])
			{
				return 3;
			}
			else
			{
				return 4;
			}
		case MemberEntity.StatusType.Curve:
			if (!LimitterStatusList[36])
			{
				return 0;
			}
			else if (!LimitterStatusList[37])
			{
				return 1;
			}
			else if (!LimitterStatusList[38])
			{
				return 2;
			}
			else if (!LimitterStatusList[39])
			{
				return 3;
			}
			else
			{
				return 4;
			}
		case MemberEntity.StatusType.Fork:
			if (!LimitterStatusList[40])
			{
				return 0;
			}
			else if (!LimitterStatusList[41])
			{
				return 1;
			}
			else if (!LimitterStatusList[42])
			{
				return 2;
			}
			else if (!LimitterStatusList[43])
			{
				return 3;
			}
			else
			{
				return 4;
			}
		case MemberEntity.StatusType.Sinker:
			if (!LimitterStatusList[44])
			{
				return 0;
			}
			else if (!LimitterStatusList[45])
			{
				return 1;
			}
			else if (!LimitterStatusList[46])
			{
				return 2;
			}
			else if (!LimitterStatusList[47])
			{
				return 3;
			}
			else
			{
				return 4;
			}
		case MemberEntity.StatusType.Shoot:
			if (!LimitterStatusList[48])
			{
				return 0;
			}
			else if (!LimitterStatusList[49])
			{
				return 1;
			}
			else if (!LimitterStatusList[50])
			{
				return 2;
			}
			else if (!LimitterStatusList[51])
			{
				return 3;
			}
			else
			{
				return 4;
			}
        // Defense sits last in this switch, but case order has no effect; it still reads flags
        // 16-19 like the other methods.
        case MemberEntity.StatusType.Defense:
            if (!LimitterStatusList[16])
            {
                return 0;
            }
            else if (!LimitterStatusList[17])
            {
                return 1;
            }
            else if (!LimitterStatusList[18])
            {
                return 2;
            }
            else if (!LimitterStatusList[19])
            {
                return 3;
            }
            else
            {
                return 4;
            }
		}
		// Reached only for a StatusType value not handled above.
		return -1;
	}

	/// <summary>
	/// Turns the larger of the fielder and pitcher total powers into a multiplier that falls as
	/// power rises. For example, 15 gives 1.5, 65 gives 0.8, and anything of 100 or more gives 0.2.
	/// </summary>
	public double GetTotalPowerCorrectValue () {
		double fielderTotalpower = GameDataCalculate.getFielderTotalPower( this );
		double pitcherTotalpower = GameDataCalculate.getPitcherTotalPower( this );

		double totalPower = 0;
		// On a tie the fielder value is taken, which is the same number either way.
		if (fielderTotalpower < pitcherTotalpower) {
			totalPower = pitcherTotalpower;
		} else {
			totalPower = fielderTotalpower;
		}

		// Bands are lower-inclusive. Exactly 20 falls into the under-40 band and gives 1.3, and
		// exactly 80 gives 0.3.
		if( totalPower < 20 ) {
			return 1.5;
		}
		else if( totalPower < 40 ) {
			return 1.3;
		}
		else if( totalPower < 50 ) {
			// The 40-50 and 50-60 bands both give 1.0, so power from 40 up to just under 60 is
			// left unscaled.
			return 1.0;
		}
		else if( totalPower < 60 ) {
			return 1.0;
		}
		else if( totalPower < 70 ) {
			return 0.8;
		}
		else if( totalPower < 80 ) {
			return 0.4;
		}
		else if( totalPower < 100 ) {
			return 0.3;
		}
		return 0.2;

	}

	/// <summary>
	/// Adds upStatus to each of the 13 ability slots, never pushing one past its current tier's
	/// cap. Slots already at or above the cap are left alone, even when upStatus is negative.
	/// Position slots 13-19 are never touched.
	/// </summary>
	public void UpdateAllStatus ( double upStatus ) {
		for (int i = 0; i < 13; i++) {
			MemberEntity.StatusType type;
			// Maps the loop index to a StatusType. Index 12 and anything past it fall to Shoot,
			// and the slot written is (int)type, not i.
			switch (i) {
			case 0:
				type = MemberEntity.StatusType.Meet;
				break;
			case 1:
				type = MemberEntity.StatusType.Power;
				break;
			case 2:
				type = MemberEntity.StatusType.Run;
				break;
			case 3:
				type = MemberEntity.StatusType.Throw;
				break;
			case 4:
				type = MemberEntity.StatusType.Defense;
				break;
			case 5:
				type = MemberEntity.StatusType.Speed;
				break;
			case 6:
				type = MemberEntity.StatusType.Control;
				break;
			case 7:
				type = MemberEntity.StatusType.Stamina;
				break;
			case 8:
				type = MemberEntity.StatusType.Slider;
				break;
			case 9:
				type = MemberEntity.StatusType.Curve;
				break;
			case 10:
				type = MemberEntity.StatusType.Fork;
				break;
			case 11:
				type = MemberEntity.StatusType.Sinker;
				break;
			default:
				type = MemberEntity.StatusType.Shoot;
				break;
			}
			double limitValue = 0;
			// The limitType of 1 makes GetLimitStatusValue return NextLimit for the current tier.
			// That value acts as this status's ceiling.
			limitValue = GetLimitStatusValue( type, 1 );
			// A cap of 0 is treated as no cap available, and the status is skipped entirely rather
			// than clamped.
			if ( 0 != limitValue ) {
				if (StatusList [(int)type] < limitValue) {
					// The reach test uses the FloorToDouble value plus upStatus, but the normal
					// branch adds upStatus to the unfloored value. For example, with a cap of 60
					// and upStatus 3, a status whose floored value is 58 is set straight to 60,
					// not to 61.
					if (limitValue <= GameDataCalculate.FloorToDouble(StatusList [(int)type], 1 ) + upStatus) {
						StatusList [(int)type] = limitValue;
					} else {
						StatusList[(int)type] = StatusList[(int)type] + upStatus;
					}
				}
			}
		}
	}

	/// <summary>
	/// Single-status form of UpdateAllStatus, using the same cap from GetLimitStatusValue with
	/// limitType 1.
	/// </summary>
	public void UpdateStatus ( MemberEntity.StatusType type, double upStatus ) {
		double limitValue = 0;
		limitValue = GetLimitStatusValue( type, 1 );
       
		// There is no zero-cap skip here. With a cap of 0, only a status below 0 would change, so
		// ordinary non-negative values are left as they are.
		if (StatusList [(int)type] < limitValue) {
			// Reaching the cap snaps the value exactly to it, which keeps the limit checks'
			// comparison against NextLimit satisfied afterwards.
			if (limitValue <= GameDataCalculate.FloorToDouble(StatusList [(int)type], 1 ) + upStatus) {
				StatusList [(int)type] = limitValue;
			} else {
				StatusList[(int)type] = StatusList[(int)type] + upStatus;
			}
		}
	}


}
