/*
 * Holds one player's data: identity, rarity, attribute, position and batting-order aptitudes, and,
 * for thirteen graded abilities, a ladder of six growth limits numbered tier 0 to 5. Each tier is
 * a private double exposed through a property whose getter, when the stored value is 0, falls back
 * to the previous tier's property, so unset tiers inherit the nearest lower value that is set.
 * NextLimit, NextNextLimit, PreviousLimit and IsFindValueAfterNextNextLimit read the private
 * fields directly instead, so they see 0 wherever a tier is unset. GetStatusEnum and GetStatusName
 * share an index order 0 to 12 that equals the StatusType order. The rarity helpers look the
 * record up again in DbData by SerialId before mapping its TypeId to a label or sprite path.
 */
using UnityEngine;

/// <summary>
/// Plain data object: the empty constructor leaves every tier field at 0 (read as unset), strings
/// and SkillList null, and ints 0. Setters store values as given with no validation, so negative or
/// NaN doubles are kept.
/// </summary>
public class MemberEntity
{
	//選手の状態
	public enum StatusType
	{
		/// <summary>
		/// Members 0 to 12 (Meet to Shoot) are the graded abilities that the limit methods handle,
		/// and their integer values equal the indices GetStatusEnum accepts. Members 13 to 19 match
		/// no case in those methods, so they get 0 or false.
		/// </summary>
		Meet,
		Power,
		Run,
		Throw,
		/// <summary>
		/// Defense selects the defensive0 to defensive5 fields in every limit method, while the
		/// properties and LimitterStatusType spell this ability Defensive.
		/// </summary>
		Defense,
		Speed,
		Control,
		Stamina,
		Slider,
		Curve,
		Fork,
		Sinker,
		Shoot,
		/// <summary>
		/// Position members start at value 13 and share names with the double aptitude properties
		/// below; GetStatusEnum never returns them.
		/// </summary>
		Pitcher,
		Catcher,
		First,
		Second,
		Third,
		Short,
		Outfielder
	}	

	//入手コストに必要な成長値
	public enum LimitterStatusType
	{
		/// <summary>
		/// Four consecutive entries per ability, in StatusType order, so with default numbering an
		/// entry's value is abilityIndex * 4 + (n - 1): Power2 is 1 * 4 + 1 = 5 and Shoot4 is 12 *
		/// 4 + 3 = 51.
		/// </summary>
		Meet1,
		Meet2,
		Meet3,
		Meet4,
		Power1,
		Power2,
		Power3,
		Power4,
		Run1,
		Run2,
		Run3,
		Run4,
		Throw1,
		Throw2,
		Throw3,
		Throw4,
		/// <summary>
		/// Spelled Defensive here but Defense in StatusType, so converting between the two enums by
		/// name would not match for this ability.
		/// </summary>
		Defensive1,
		Defensive2,
		Defensive3,
		Defensive4,
		Speed1,
		Speed2,
		Speed3,
		Speed4,
		Control1,
		Control2,
		Control3,
		Control4,
		Stamina1,
		Stamina2,
		Stamina3,
		Stamina4,
		Slider1,
		Slider2,
		Slider3,
		Slider4,
		Curve1,
		Curve2,
		Curve3,
		Curve4,
		Fork1,
		Fork2,
		Fork3,
		Fork4,
		Sinker1,
		Sinker2,
		Sinker3,
		Sinker4,
		Shoot1,
		Shoot2,
		Shoot3,
		Shoot4
	}

	//コンストラクタ
	public MemberEntity()
	{
	}

	//フィールド（DBのカラムと一致させてください）
	public int SerialId { get; set; }							//連番
	public int MemberId { get; set; }							//選手ID
	/// <summary>
	/// The rarity helpers do not read this property; they read TypeId from the record that DbData
	/// returns for this SerialId.
	/// </summary>
	public int TypeId { get; set; }								//レア度ID（n:1, r:2, sr:3, ssr:4, ur:5)
	public int AttributeId { get; set; }						//属性ID（マスコット：1, ハンサム：2, トリック：3, クール：4, ラブリー：5）
	public string Name { get; set; }							//名前
	public string Name2 { get; set; }							//苗字
	public int DominantArm { get; set; }						//利き腕（1:右, 2:左）
	/// <summary>
	/// Position and batting-order aptitudes are plain auto-properties with no fallback, so a stored
	/// 0 reads as 0.
	/// </summary>
	public double Pitcher { get; set; }							//投手
	public double Catcher { get; set; }							//捕手
	public double First { get; set; }							//一塁手
	public double Second { get; set; }							//二塁手
	public double Third { get; set; }							//三塁手
	public double Short { get; set; }							//遊撃手
	public double Outfielder { get; set; }						//外野手
	public double TopGroup { get; set; }						//上位打線
	public double MiddleGroup { get; set; }						//中打線
	public double LastGroup { get; set; }						//下位打線
	public int GrowthSpeed { get; set; }						//成長速度（1:通常, 2:早・遅あり, 3:早）
	public int RotRate { get; set; }							//スペルヒット発動率
	public int LuckPoint { get; set; }							//乱数調整値

	/// <summary>
	/// Base of the Meet ladder: the getter returns the stored value, or 0 when it compares equal to
	/// 0 (which also turns a stored -0.0 into 0), so it never falls back further.
	/// </summary>
	public double Meet0
	{
		get
		{
			if(meet0.Equals(0))
			{
				return 0;
			}
			return meet0;
		}
		set
		{
			this.meet0 = value;
		}
	}

	/// <summary>
	/// A stored 0 means unset: the getter returns Meet0 instead, so a tier never reads 0 while some
	/// lower tier holds a non-zero value.
	/// </summary>
	public double Meet1 
	{
		get
		{
			if(meet1.Equals(0))
			{
				return Meet0;
			}
			return meet1;
		}
		set
		{
			this.meet1 = value;
		}
    }

    /// <summary>
    /// Fallback calls the property, not the field, so it keeps walking down: with meet0 = 40, meet1
    /// = 55 and meet2 = 0, Meet2 returns 55.
    /// </summary>
    public double Meet2
    {
		get
		{
		    if(meet2.Equals(0))
		    {
			    return Meet1;
		    }
		    return meet2;
		}
		set
		{
		    this.meet2 = value;
		}
    }

	/// <summary>
	/// Trace with meet1 = 55, meet2 = 0, meet3 = 0: Meet3 sees 0 and calls Meet2, which sees 0 and
	/// calls Meet1, which returns 55.
	/// </summary>
	public double Meet3
	{
		get
		{
			if(meet3.Equals(0))
			{
				return Meet2;
			}
			return meet3;
		}
		set
		{
			this.meet3 = value;
		}
	}
	
	/// <summary>
	/// A higher set tier leaves lower ones alone: with meet4 = 70 and meet2 and meet3 at 0, Meet4
	/// reads 70 while Meet3 still reads 55.
	/// </summary>
	public double Meet4
	{
		get
		{
			if(meet4.Equals(0))
			{
				return Meet3;
			}
			return meet4;
		}
		set
		{
			this.meet4 = value;
		}
	}

	/// <summary>
	/// Top tier; reading Meet5 can chain through all six getters down to Meet0 when every higher
	/// field is 0.
	/// </summary>
	public double Meet5
	{
		get
		{
			if(meet5.Equals(0))
			{
				return Meet4;
			}
			return meet5;
		}
		set
		{
			this.meet5 = value;
		}
	}

	/// <summary>
	/// Same ladder rule as Meet: Power0 is the floor, and Power1 to Power5 fall back one tier at a
	/// time when their field is 0.
	/// </summary>
	public double Power0
	{
		get
		{
			if(power0.Equals(0))
			{
				return 0;
			}
			return power0;
		}
		set
		{
			this.power0 = value;
		}
	}

	public double Power1 
	{
		get
		{
			if(power1.Equals(0))
			{
				return Power0;
			}
			return power1;
		}
		set
		{
			this.power1 = value;
		}
	}
	
	public double Power2
	{
		get
		{
			if(power2.Equals(0))
			{
				return Power1;
			}
			return power2;
		}
		set
		{
			this.power2 = value;
		}
	}
	
	public double Power3
	{
		get
		{
			if(power3.Equals(0))
			{
				return Power2;
			}
			return power3;
		}
		set
		{
			this.power3 = value;
		}
	}
	
	public double Power4
	{
		get
		{
			if(power4.Equals(0))
			{
				return Power3;
			}
			return power4;
		}
		set
		{
			this.power4 = value;
		}
	}

	/// <summary>
	/// Example: power0 = 30 with every higher field 0 makes Power1 through Power5 all read 30.
	/// </summary>
	public double Power5
	{
		get
		{
			if(power5.Equals(0))
			{
				return Power4;
			}
			return power5;
		}
		set
		{
			this.power5 = value;
		}
	}

	/// <summary>
	/// Run ladder with the same fallback; setting Run0 alone gives every Run tier a value through
	/// the getters.
	/// </summary>
	public double Run0
	{
		get
		{
			if(run0.Equals(0))
			{
				return 0;
			}
			return run0;
		}
		set
		{
			this.run0 = value;
		}
	}
	
	public double Run1 
	{
		get
		{
			if(run1.Equals(0))
			{
				return Run0;
			}
			return run1;
		}
		set
		{
			this.run1 = value;
		}
	}
	
	public double Run2
	{
		get
		{
			if(run2.Equals(0))
			{
				return Run1;
			}
			return run2;
		}
		set
		{
			this.run2 = value;
		}
	}
	
	public double Run3
	{
		get
		{
			if(run3.Equals(0))
			{
				return Run2;
			}
			return run3;
		}
		set
		{
			this.run3 = value;
		}
	}

	public double Run4
	{
		get
		{
			if(run4.Equals(0))
			{
				return Run3;
			}
			return run4;
		}
		set
		{
			this.run4 = value;
		}
	}

	public double Run5
	{
		get
		{
			if(run5.Equals(0))
			{
				return Run4;
			}
			return run5;
		}
		set
		{
			this.run5 = value;
		}
	}

	/// <summary>
	/// Throw ladder; NextLimit(StatusType.Throw, level) reads throw1 to throw5 directly and returns
	/// the raw 0 where these getters would inherit.
	/// </summary>
	public double Throw0
	{
		get
		{
			if(throw0.Equals(0))
			{
				return 0;
			}
			return throw0;
		}
		set
		{
			this.throw0 = value;
		}
	}
	
	public double Throw1 
	{
		get
		{
			if(throw1.Equals(0))
			{
				return Throw0;
			}
			return throw1;
		}
		set
		{
			this.throw1 = value;
		}
	}
	
	public double Throw2
	{
		get
		{
			if(throw2.Equals(0))
			{
				return Throw1;
			}
			return throw2;
		}
		set
		{
			this.throw2 = value;
		}
	}
	
	public double Throw3
	{
		get
		{
			if(throw3.Equals(0))
			{
				return Throw2;
			}
			return throw3;
		}
		set
		{
			this.throw3 = value;
		}
	}
	
	public double Throw4
	{
		get
		{
			if(throw4.Equals(0))
			{
				return Throw3;
			}
			return throw4;
		}
		set
		{
			this.throw4 = value;
		}
	}

	public double Throw5
	{
		get
		{
			if(throw5.Equals(0))
			{
				return Throw4;
			}
			return throw5;
		}
		set
		{
			this.throw5 = value;
		}
	}

	/// <summary>
	/// Ladder selected by StatusType.Defense in all four limit methods.
	/// </summary>
	public double Defensive0
	{
		get
		{
			if(defensive0.Equals(0))
			{
				return 0;
			}
			return defensive0;
		}
		set
		{
			this.defensive0 = value;
		}
	}
	
	public double Defensive1 
	{
		get
		{
			if(defensive1.Equals(0))
			{
				return Defensive0;
			}
			return defensive1;
		}
		set
		{
			this.defensive1 = value;
		}
	}
	
	public double Defensive2
	{
		get
		{
			if(defensive2.Equals(0))
			{
				return Defensive1;
			}
			return defensive2;
		}
		set
		{
			this.defensive2 = value;
		}
	}
	
	public double Defensive3
	{
		get
		{
			if(defensive3.Equals(0))
			{
				return Defensive2;
			}
			return defensive3;
		}
		set
		{
			this.defensive3 = value;
		}
	}
	
	public double Defensive4
	{
		get
		{
			if(defensive4.Equals(0))
			{
				return Defensive3;
			}
			return defensive4;
		}
		set
		{
			this.defensive4 = value;
		}
	}

	public double Defensive5
	{
		get
		{
			if(defensive5.Equals(0))
			{
				return Defensive4;
			}
			return defensive5;
		}
		set
		{
			this.defensive5 = value;
		}
	}

	/// <summary>
	/// Speed ladder; writing 0 to a tier makes it inherit again, e.g. speed3 = 0 makes Speed3 read
	/// whatever Speed2 reads.
	/// </summary>
	public double Speed0
	{
		get
		{
			if(speed0.Equals(0))
			{
				return 0;
			}
			return speed0;
		}
		set
		{
			this.speed0 = value;
		}
	}
	
	public double Speed1 
	{
		get
		{
			if(speed1.Equals(0))
			{
				return Speed0;
			}
			return speed1;
		}
		set
		{
			this.speed1 = value;
		}
	}
	
	public double Speed2
	{
		get
		{
			if(speed2.Equals(0))
			{
				return Speed1;
			}
			return speed2;
		}
		set
		{
			this.speed2 = value;
		}
	}
	
	public double Speed3
	{
		get
		{
			if(speed3.Equals(0))
			{
				return Speed2;
			}
			return speed3;
		}
		set
		{
			this.speed3 = value;
		}
	}
	
	public double Speed4
	{
		get
		{
			if(speed4.Equals(0))
			{
				return Speed3;
			}
			return speed4;
		}
		set
		{
			this.speed4 = value;
		}
	}

	public double Speed5
	{
		get
		{
			if(speed5.Equals(0))
			{
				return Speed4;
			}
			return speed5;
		}
		set
		{
			this.speed5 = value;
		}
	}

	/// <summary>
	/// Control ladder; the setter stores the value unchanged, so assigning 0 is what returns a tier
	/// to inheriting from below.
	/// </summary>
	public double Control0
	{
		get
		{
			if(control0.Equals(0))
			{
				return 0;
			}
			return control0;
		}
		set
		{
			this.control0 = value;
		}
	}
	
	public double Control1 
	{
		get
		{
			if(control1.Equals(0))
			{
				return Control0;
			}
			return control1;
		}
		set
		{
			this.control1 = value;
		}
	}
	
	public double Control2
	{
		get
		{
			if(control2.Equals(0))
			{
				return Control1;
			}
			return control2;
		}
		set
		{
			this.control2 = value;
		}
	}
	
	public double Control3
	{
		get
		{
			if(control3.Equals(0))
			{
				return Control2;
			}
			return control3;
		}
		set
		{
			this.control3 = value;
		}
	}
	
	public double Control4
	{
		get
		{
			if(control4.Equals(0))
			{
				return Control3;
			}
			return control4;
		}
		set
		{
			this.control4 = value;
		}
	}

	public double Control5
	{
		get
		{
			if(control5.Equals(0))
			{
				return Control4;
			}
			return control5;
		}
		set
		{
			this.control5 = value;
		}
	}

	/// <summary>
	/// Stamina ladder; a NaN stored in any tier is returned as NaN, because NaN never equals 0 and
	/// so never triggers fallback.
	/// </summary>
	public double Stamina0
	{
		get
		{
			if(stamina0.Equals(0))
			{
				return 0;
			}
			return stamina0;
		}
		set
		{
			this.stamina0 = value;
		}
	}
	
	public double Stamina1 
	{
		get
		{
			if(stamina1.Equals(0))
			{
				return Stamina0;
			}
			return stamina1;
		}
		set
		{
			this.stamina1 = value;
		}
	}
	
	public double Stamina2
	{
		get
		{
			if(stamina2.Equals(0))
			{
				return Stamina1;
			}
			return stamina2;
		}
		set
		{
			this.stamina2 = value;
		}
	}
	
	public double Stamina3
	{
		get
		{
			if(stamina3.Equals(0))
			{
				return Stamina2;
			}
			return stamina3;
		}
		set
		{
			this.stamina3 = value;
		}
	}
	
	public double Stamina4
	{
		get
		{
			if(stamina4.Equals(0))
			{
				return Stamina3;
			}
			return stamina4;
		}
		set
		{
			this.stamina4 = value;
		}
	}

	public double Stamina5
	{
		get
		{
			if(stamina5.Equals(0))
			{
				return Stamina4;
			}
			return stamina5;
		}
		set
		{
			this.stamina5 = value;
		}
	}

	/// <summary>
	/// Pitch ladders start here: Slider, Curve, Fork, Sinker and Shoot follow the same six-tier
	/// fallback as the batting abilities.
	/// </summary>
	public double Slider0
	{
		get
		{
			if(slider0.Equals(0))
			{
				return 0;
			}
			return slider0;
		}
		set
		{
			this.slider0 = value;
		}
	}
	
	public double Slider1 
	{
		get
		{
			if(slider1.Equals(0))
			{
				return Slider0;
			}
			return slider1;
		}
		set
		{
			this.slider1 = value;
		}
	}
	
	public double Slider2 
	{
		get
		{
			if(slider2.Equals(0))
			{
				return Slider1;
			}
			return slider2;
		}
		set
		{
			this.slider2 = value;
		}
	}

	public double Slider3 
	{
		get
		{
			if(slider3.Equals(0))
			{
				return Slider2;
			}
			return slider3;
		}
		set
		{
			this.slider3 = value;
		}
	}
	
	public double Slider4 
	{
		get
		{
			if(slider4.Equals(0))
			{
				return Slider3;
			}
			return slider4;
		}
		set
		{
			this.slider4 = value;
		}
	}

	public double Slider5 
	{
		get
		{
			if(slider5.Equals(0))
			{
				return Slider4;
			}
			return slider5;
		}
		set
		{
			this.slider5 = value;
		}
	}
	/// <summary>
	/// Curve ladder; with curve0 and every higher field at 0, every Curve property reads 0, and the
	/// limit methods also report 0 for this ability.
	/// </summary>
	public double Curve0
	{
		get
		{
			if(curve0.Equals(0))
			{
				return 0;
			}
			return curve0;
		}
		set
		{
			this.curve0 = value;
		}
	}
	
	public double Curve1 
	{
		get
		{
			if(curve1.Equals(0))
			{
				return Curve0;
			}
			return curve1;
		}
		set
		{
			this.curve1 = value;
		}
	}
	
	public double Curve2 
	{
		get
		{
			if(curve2.Equals(0))
			{
				return Curve1;
			}
			return curve2;
		}
		set
		{
			this.curve2 = value;
		}
	}
	
	public double Curve3 
	{
		get
		{
			if(curve3.Equals(0))
			{
				return Curve2;
			}
			return curve3;
		}
		set
		{
			this.curve3 = value;
		}
	}
	
	public double Curve4 
	{
		get
		{
			if(curve4.Equals(0))
			{
				return Curve3;
			}
			return curve4;
		}
		set
		{
			this.curve4 = value;
		}
	}
	
	public double Curve5 
	{
		get
		{
			if(curve5.Equals(0))
			{
				return Curve4;
			}
			return curve5;
		}
		set
		{
			this.curve5 = value;
		}
	}
	/// <summary>
	/// Fork ladder; with fork0 = 20, fork1 = 0 and fork2 = 35, Fork1 reads 20 while Fork2 through
	/// Fork5 read 35.
	/// </summary>
	public double Fork0
	{
		get
		{
			if(fork0.Equals(0))
			{
				return 0;
			}
			return fork0;
		}
		set
		{
			this.fork0 = value;
		}
	}
	
	public double Fork1 
	{
		get
		{
			if(fork1.Equals(0))
			{
				return Fork0;
			}
			return fork1;
		}
		set
		{
			this.fork1 = value;
		}
	}
	
	public double Fork2 
	{
		get
		{
			if(fork2.Equals(0))
			{
				return Fork1;
			}
			return fork2;
		}
		set
		{
			this.fork2 = value;
		}
	}
	
	public double Fork3 
	{
		get
		{
			if(fork3.Equals(0))
			{
				return Fork2;
			}
			return fork3;
		}
		set
		{
			this.fork3 = value;
		}
	}
	
	public double Fork4 
	{
		get
		{
			if(fork4.Equals(0))
			{
				return Fork3;
			}
			return fork4;
		}
		set
		{
			this.fork4 = value;
		}
	}
	
	public double Fork5 
	{
		get
		{
			if(fork5.Equals(0))
			{
				return Fork4;
			}
			return fork5;
		}
		set
		{
			this.fork5 = value;
		}
	}

	/// <summary>
	/// Sinker ladder; IsFindValueAfterNextNextLimit inspects sinker2 to sinker5 for this ability.
	/// </summary>
	public double Sinker0
	{
		get
		{
			if(sinker0.Equals(0))
			{
				return 0;
			}
			return sinker0;
		}
		set
		{
			this.sinker0 = value;
		}
	}
	
	public double Sinker1 
	{
		get
		{
			if(sinker1.Equals(0))
			{
				return Sinker0;
			}
			return sinker1;
		}
		set
		{
			this.sinker1 = value;
		}
	}
	
	public double Sinker2 
	{
		get
		{
			if(sinker2.Equals(0))
			{
				return Sinker1;
			}
			return sinker2;
		}
		set
		{
			this.sinker2 = value;
		}
	}
	
	public double Sinker3 
	{
		get
		{
			if(sinker3.Equals(0))
			{
				return Sinker2;
			}
			return sinker3;
		}
		set
		{
			this.sinker3 = value;
		}
	}
	
	public double Sinker4 
	{
		get
		{
			if(sinker4.Equals(0))
			{
				return Sinker3;
			}
			return sinker4;
		}
		set
		{
			this.sinker4 = value;
		}
	}
	
	public double Sinker5 
	{
		get
		{
			if(sinker5.Equals(0))
			{
				return Sinker4;
			}
			return sinker5;
		}
		set
		{
			this.sinker5 = value;
		}
	}
	
	/// <summary>
	/// Shoot ladder, the last ability; GetStatusEnum and GetStatusName map index 12, and any index
	/// outside 0 to 12, to it.
	/// </summary>
	public double Shoot0
	{
		get
		{
			if(shoot0.Equals(0))
			{
				return 0;
			}
			return shoot0;
		}
		set
		{
			this.shoot0 = value;
		}
	}
	
	public double Shoot1 
	{
		get
		{
			if(shoot1.Equals(0))
			{
				return Shoot0;
			}
			return shoot1;
		}
		set
		{
			this.shoot1 = value;
		}
	}
	
	public double Shoot2 
	{
		get
		{
			if(shoot2.Equals(0))
			{
				return Shoot1;
			}
			return shoot2;
		}
		set
		{
			this.shoot2 = value;
		}
	}
	
	public double Shoot3 
	{
		get
		{
			if(shoot3.Equals(0))
			{
				return Shoot2;
			}
			return shoot3;
		}
		set
		{
			this.shoot3 = value;
		}
	}
	
	public double Shoot4 
	{
		get
		{
			if(shoot4.Equals(0))
			{
				return Shoot3;
			}
			return shoot4;
		}
		set
		{
			this.shoot4 = value;
		}
	}
	
	public double Shoot5 
	{
		get
		{
			if(shoot5.Equals(0))
			{
				return Shoot4;
			}
			return shoot5;
		}
		set
		{
			this.shoot5 = value;
		}
	}

	/// <summary>
	/// Nullable, so a member without a skill list holds null rather than a sequence number.
	/// </summary>
	public int? SkillList { get; set; }							//スキルリスト（MySkillListテーブルの連番）
	public int UnlockTurn { get; set;} 							//開放ターン
	public int StarMember { get; set;}							//スター選手の有無（0:いない, 1:いる）
	public int Price { get; set; }								//価格（配信なし）
	public string PicturePath {get; set;}						//画像ファイル名
	public string Personality { get; set; }						//選手の性格

	/// <summary>
	/// Raw tier storage, six per ability, read directly by the limit methods; 0 is the unset marker
	/// that the property getters fall back on.
	/// </summary>
	private double meet0;
	private double meet1;
	private double meet2; 
	private double meet3;
	private double meet4;
	private double meet5;
	private double power0;
	private double power1;
	private double power2; 
	private double power3;
	private double power4;
	private double power5;
	private double run0;
	private double run1;
	private double run2; 
	private double run3;
	private double run4;
	private double run5;
	private double throw0;
	private double throw1;
	private double throw2; 
	private double throw3;
	private double throw4;
	private double throw5;
	private double defensive0;
	private double defensive1;
	private double defensive2; 
	private double defensive3;
	private double defensive4;
	private double defensive5;
	private double speed0;
	private double speed1;
	private double speed2; 
	private double speed3;
	private double speed4;
	private double speed5;
	private double control0;
	private double control1;
	private double control2; 
	private double control3;
	private double control4;
	private double control5;
	private double stamina0;
	private double stamina1;
	private double stamina2; 
	private double stamina3;
	private double stamina4;
	private double stamina5;
	private double slider0;
	private double slider1;
	private double slider2; 
	private double slider3;
	private double slider4;
	private double slider5;
	private double curve0;
	private double curve1;
	private double curve2; 
	private double curve3;
	private double curve4;
	private double curve5;
	private double fork0;
	private double fork1;
	private double fork2; 
	private double fork3;
	private double fork4;
	private double fork5;
	private double sinker0;
	private double sinker1;
	private double sinker2; 
	private double sinker3;
	private double sinker4;
	private double sinker5;
	private double shoot0;
	private double shoot1;
	private double shoot2; 
	private double shoot3;
	private double shoot4;
	private double shoot5;

	//次の成長限界の値を返す
	public double NextLimit(StatusType type, int level)
	{
		// Returns the raw field for tier level + 1, so level must be 0 to 4; level 2 for Meet
		// returns meet3. Because fields are read, an unset tier gives 0 rather than the inherited
		// value the property would give. Any other level, and the position members, fall through
		// to the final 0.
		switch(type)
		{
		case StatusType.Meet :
			switch(level)
			{
			// Level 0 maps to tier 1; no tier 0 field is ever returned by this method.
			case 0:
				return meet1;
			case 1:
				return meet2;
			case 2:
				return meet3;
			case 3:
				return meet4;
			case 4:
				// Level 4 is the last case and returns the tier 5 field.
				return meet5;
			default:
				break;
			}
			// An unmatched level breaks out here and reaches the shared return 0 below.
			break;

		case StatusType.Power :
			switch(level)
			{
			case 0:
				return power1;
			case 1:
				return power2;
			case 2:
				return power3;
			case 3:
				return power4;
			case 4:
				return power5;
			default:
				break;
			}
			break;

		// Run uses run1 to run5 here; run0 is reachable only through PreviousLimit or the Run0
		// property.
		case StatusType.Run :
			switch(level)
			{
			case 0:
				return run1;
			case 1:
				return run2;
			case 2:
				return run3;
			case 3:
				return run4;
			case 4:
				return run5;
			default:
				break;
			}
			break;

		case StatusType.Throw :
			switch(level)
			{
			case 0:
				return throw1;
			case 1:
				return throw2;
			case 2:
				return throw3;
			case 3:
				return throw4;
			case 4:
				return throw5;
			default:
				break;
			}
			break;

		// StatusType.Defense selects the defensive fields; every limit method repeats this
		// pairing.
		case StatusType.Defense :
			switch(level)
			{
			case 0:
				return defensive1;
			case 1:
				return defensive2;
			case 2:
				return defensive3;
			case 3:
				return defensive4;
			case 4:
				return defensive5;
			default:
				break;
			}
			break;

		case StatusType.Speed :
			switch(level)
			{
			case 0:
				return speed1;
			case 1:
				return speed2;
			case 2:
				return speed3;
			case 3:
				return speed4;
			case 4:
				return speed5;
			default:
				break;
			}
			break;

		case StatusType.Control :
			switch(level)
			{
			case 0:
				return control1;
			case 1:
				return control2;
			case 2:
				return control3;
			case 3:
				return control4;
			case 4:
				return control5;
			default:
				break;
			}
			break;

		case StatusType.Stamina :
			switch(level)
			{
			case 0:
				return stamina1;
			case 1:
				return stamina2;
			case 2:
				return stamina3;
			case 3:
				return stamina4;
			case 4:
				return stamina5;
			default:
				break;
			}
			break;

		// Pitch abilities follow with the same level-to-tier mapping as batting abilities.
		case StatusType.Slider :
			switch(level)
			{
			case 0:
				return slider1;
			case 1:
				return slider2;
			case 2:
				return slider3;
			case 3:
				return slider4;
			case 4:
				return slider5;
			default:
				break;
			}
			break;

		case StatusType.Curve :
			switch(level)
			{
			case 0:
				return curve1;
			case 1:
				return curve2;
			case 2:
				return curve3;
			case 3:
				return curve4;
			case 4:
				return curve5;
			default:
				break;
			}
			break;
			
		case StatusType.Fork :
			switch(level)
			{
			case 0:
				return fork1;
			case 1:
				return fork2;
			case 2:
				return fork3;
			case 3:
				return fork4;
			case 4:
				return fork5;
			default:
				break;
			}
			break;
			
		case StatusType.Sinker :
			switch(level)
			{
			case 0:
				return sinker1;
			case 1:
				return sinker2;
			case 2:
				return sinker3;
			case 3:
				return sinker4;
			case 4:
				return sinker5;
			default:
				break;
			}
			break;
			
		case StatusType.Shoot :
			switch(level)
			{
			case 0:
				return shoot1;
			case 1:
				return shoot2;
			case 2:
				return shoot3;
			case 3:
				return shoot4;
			case 4:
				return shoot5;
			default:
				break;
			}
			break;
		}
		// Shared result for an unmatched type or level; callers cannot tell it apart from a stored
		// 0.
		return 0;
	}

	//その次の成長限界の値を返す
	public double NextNextLimit(StatusType type, int level)
	{
		// Same lookup two tiers ahead: levels 0 to 3 return field level + 2, so level 3 returns
		// the tier 5 field. Level 4 has no case, so it returns 0 like any other unmatched input.
		switch(type)
		{
		case StatusType.Meet :
			switch(level)
			{
			// Level 0 returns tier 2 and skips tier 1, even when tier 1 is unset.
			case 0:
				return meet2;
			case 1:
				return meet3;
			case 2:
				return meet4;
			// Level 3 reaches the top tier; there is no case 4.
			case 3:
				return meet5;
			default:
				break;
			}
			break;
			
		case StatusType.Power :
			switch(level)
			{
			case 0:
				return power2;
			case 1:
				return power3;
			case 2:
				return power4;
			case 3:
				return power5;
			default:
				break;
			}
			break;
			
		case StatusType.Run :
			switch(level)
			{
			case 0:
				return run2;
			case 1:
				return run3;
			case 2:
				return run4;
			case 3:
				return run5;
			default:
				break;
			}
			break;
			
		case StatusType.Throw :
			switch(level)
			{
			case 0:
				return throw2;
			case 1:
				return throw3;
			case 2:
				return throw4;
			case 3:
				return throw5;
			default:
				break;
			}
			break;
			
		case StatusType.Defense :
			switch(level)
			{
			case 0:
				return defensive2;
			case 1:
				return defensive3;
			case 2:
				return defensive4;
			case 3:
				return defensive5;
			default:
				break;
			}
			break;
			
		case StatusType.Speed :
			switch(level)
			{
			case 0:
				return speed2;
			case 1:
				return speed3;
			case 2:
				return speed4;
			case 3:
				return speed5;
			default:
				break;
			}
			break;
			
		case StatusType.Control :
			switch(level)
			{
			case 0:
				return control2;
			case 1:
				return control3;
			case 2:
				return control4;
			case 3:
				return control5;
			default:
				break;
			}
			break;
			
		case StatusType.Stamina :
			switch(level)
			{
			case 0:
				return stamina2;
			case 1:
				return stamina3;
			case 2:
				return stamina4;
			case 3:
				return stamina5;
			default:
				break;
			}
			break;
			
		case StatusType.Slider :
			switch(level)
			{
			case 0:
				return slider2;
			case 1:
				return slider3;
			case 2:
				return slider4;
			case 3:
				return slider5;
			default:
				break;
			}
			break;
			
		case StatusType.Curve :
			switch(level)
			{
			case 0:
				return curve2;
			case 1:
				return curve3;
			case 2:
				return curve4;
			case 3:
				return curve5;
			default:
				break;
			}
			break;
			
		case StatusType.Fork :
			switch(level)
			{
			case 0:
				return fork2;
			case 1:
				return fork3;
			case 2:
				return fork4;
			case 3:
				return fork5;
			default:
				break;
			}
			break;
			
		case StatusType.Sinker :
			switch(level)
			{
			case 0:
				return sinker2;
			case 1:
				return sinker3;
			case 2:
				return sinker4;
			case 3:
				return sinker5;
			default:
				break;
			}
			break;
			
		case StatusType.Shoot :
			switch(level)
			{
			case 0:
				return shoot2;
			case 1:
				return shoot3;
			case 2:
				return shoot4;
			case 3:
				return shoot5;
			default:
				break;
			}
			break;
		}
		// Also the result for level 4, since no tier 6 exists.
		return 0;
	}

	//次の次の成長限界に値が存在するかを返す
	public bool IsFindValueAfterNextNextLimit(StatusType type, int level)
	{
		// Scans tiers level + 2 through 5 and returns true at the first non-zero field. Trace for
		// Meet, level 1, meet3 = 0 and meet4 = 70: i = 1 checks meet3 (0, continue), then i = 2
		// checks meet4 and returns true. Level 4 or more skips the loop and gives false. A
		// negative level passes through unmatched iterations until i reaches 0, so it scans the
		// same tiers as level 0.
		switch(type)
		{
		case StatusType.Meet :
			// The loop stops at i = 3 because case 3 already checks tier 5, the top.
			for(int i = level; i < 4; i++)
			{
				switch(i)
				{
				case 0:
					// Each case tests the field two tiers above i, the same field
					// NextNextLimit(type, i) returns.
					if(!meet2.Equals(0))
					{
						return true;
					}
					// This break leaves only the inner switch, so the for loop moves on to the
					// next tier.
					break;
				case 1:
					if(!meet3.Equals(0))
					{
						return true;
					}
					break;
				case 2:
					if(!meet4.Equals(0))
					{
						return true;
					}
					break;
				case 3:
					if(!meet5.Equals(0))
					{
						return true;
					}
					break;

				}
			}
			// Reached once the scan finds nothing; this break leaves the outer switch for return
			// false.
			break;
			
		case StatusType.Power :
			for(int i = level; i < 4; i++)
			{
				switch(i)
				{
				case 0:
					if(!power2.Equals(0))
					{
						return true;
					}
					break;
				case 1:
					if(!power3.Equals(0))
					{
						return true;
					}
					break;
				case 2:
					if(!power4.Equals(0))
					{
						return true;
					}
					break;
				case 3:
					if(!power5.Equals(0))
					{
						return true;
					}
					break;
					
				}
			}
			break;
			
		case StatusType.Run :
			for(int i = level; i < 4; i++)
			{
				switch(i)
				{
				case 0:
					if(!run2.Equals(0))
					{
						return true;
					}
					break;
				case 1:
					if(!run3.Equals(0))
					{
						return true;
					}
					break;
				case 2:
					if(!run4.Equals(0))
					{
						return true;
					}
					break;
				case 3:
					if(!run5.Equals(0))
					{
						return true;
					}
					break;
					
				}
			}
			break;
			
		case StatusType.Throw :
			for(int i = level; i < 4; i++)
			{
				switch(i)
				{
				case 0:
					if(!throw2.Equals(0))
					{
						return true;
					}
					break;
				case 1:
					if(!throw3.Equals(0))
					{
						return true;
					}
					break;
				case 2:
					if(!throw4.Equals(0))
					{
						return true;
					}
					break;
				case 3:
					if(!throw5.Equals(0))
					{
						return true;
					}
					break;
					
				}
			}
			break;
			
		case StatusType.Defense :
			for(int i = level; i < 4; i++)
			{
				switch(i)
				{
				case 0:
					if(!defensive2.Equals(0))
					{
						return true;
					}
					break;
				case 1:
					if(!defensive3.Equals(0))
					{
						return true;
					}
					break;
				case 2:
					if(!defensive4.Equals(0))
					{
						return true;
					}
					break;
				case 3:
					if(!defensive5.Equals(0))
					{
						return true;
					}
					break;
					
				}
			}
			break;
			
		case StatusType.Speed :
			for(int i = level; i < 4; i++)
			{
				switch(i)
				{
				case 0:
					if(!speed2.Equals(0))
					{
						return true;
					}
					break;
				case 1:
					if(!speed3.Equals(0))
					{
						return true;
					}
					break;
				case 2:
					if(!speed4.Equals(0))
					{
						return true;
					}
					break;
				case 3:
					if(!speed5.Equals(0))
					{
						return true;
					}
					break;
					
				}
			}
			break;
			
		case StatusType.Control :
			for(int i = level; i < 4; i++)
			{
				switch(i)
				{
				case 0:
					if(!control2.Equals(0))
					{
						return true;
					}
					break;
				case 1:
					if(!control3.Equals(0))
					{
						return true;
					}
					break;
				case 2:
					if(!control4.Equals(0))
					{
						return true;
					}
					break;
				case 3:
					if(!control5.Equals(0))
					{
						return true;
					}
					break;
					
				}
			}
			break;
			
		case StatusType.Stamina :
			for(int i = level; i < 4; i++)
			{
				switch(i)
				{
				case 0:
					if(!stamina2.Equals(0))
					{
						return true;
					}
					break;
				case 1:
					if(!stamina3.Equals(0))
					{
						return true;
					}
					break;
				case 2:
					if(!stamina4.Equals(0))
					{
						return true;
					}
					break;
				case 3:
					if(!stamina5.Equals(0))
					{
						return true;
					}
					break;
					
				}
			}
			break;
			
		case StatusType.Slider :
			for(int i = level; i < 4; i++)
            {
				switch(i)
				{
				case 0:
                    if(!slider2.Equals(0))
                    {
						return true;
					}
					break;
				case 1:
                    if(!slider3.Equals(0))
                    {
						return true;
					}
					break;
				case 2:
                    if(!slider4.Equals(0))
                    {
						return true;
					}
					break;
				case 3:
                    if(!slider5.Equals(0))
                    {
						return true;
					}
					break;

				}
			}
			break;
			
		case StatusType.Curve :
			for(int i = level; i < 4; i++)
			{
				switch(i)
				{
				case 0:
					if(!curve2.Equals(0))
					{
						return true;
					}
					break;
				case 1:
					if(!curve3.Equals(0))
					{
						return true;
					}
					break;
				case 2:
					if(!curve4.Equals(0))
					{
						return true;
					}
					break;
				case 3:
					if(!curve5.Equals(0))
					{
						return true;
					}
					break;

				}
			}
			break;
			
		case StatusType.Fork :
            for(int i = level; i < 4; i++)
			{
				switch(i)
				{
				case 0:
					if(!fork2.Equals(0))
					{
						return true;
					}
					break;
				case 1:
					if(!fork3.Equals(0))
					{
						return true;
					}
					break;
				case 2:
					if(!fork4.Equals(0))
					{
						return true;
					}
					break;
				case 3:
					if(!fork5.Equals(0))
					{
						return true;
					}
					break;

				}
			}
			break;
			
		case StatusType.Sinker :
			for(int i = level; i < 4; i++)
			{
				switch(i)
				{
				case 0:
					if(!sinker2.Equals(0))
					{
						return true;
					}
					break;
				case 1:
					if(!sinker3.Equals(0))
					{
						return true;
					}
					break;
				case 2:
					if(!sinker4.Equals(0))
					{
						return true;
					}
					break;
				case 3:
					if(!sinker5.Equals(0))
					{
						return true;
					}
					break;

				}
			}
			break;
			
		case StatusType.Shoot :
			for(int i = level; i < 4; i++)
			{
				switch(i)
				{
				case 0:
					if(!shoot2.Equals(0))
					{
						return true;
					}
					break;
				case 1:
					if(!shoot3.Equals(0))
					{
						return true;
					}
					break;
				case 2:
					if(!shoot4.Equals(0))
					{
						return true;
					}
					break;
				case 3:
					if(!shoot5.Equals(0))
					{
						return true;
					}
					break;

				}
			}
			break;
		}
		// Reached when every scanned field is 0, when level is 4 or more, or for a type with no
		// ladder.
		return false;
	}

	//1つ前の成長限界の値を返す
	public double PreviousLimit(StatusType type, int level)
	{
		// Returns the raw field for tier level itself, for levels 0 to 4, so for the same level it
		// gives the tier just below the one NextLimit returns. Level 5, and other unmatched input,
		// gives 0.
		switch(type)
		{
		case StatusType.Meet :
			switch(level)
			{
			// Level 0 returns the base field, so this method covers tiers 0 to 4 while NextLimit
			// covers tiers 1 to 5.
			case 0:
				return meet0;
			case 1:
				return meet1;
			case 2:
				return meet2;
			case 3:
				return meet3;
			case 4:
				return meet4;
			default:
				break;
			}
			break;
			
		case StatusType.Power :
			switch(level)
			{
			case 0:
				return power0;
			case 1:
				return power1;
			case 2:
				return power2;
			case 3:
				return power3;
			case 4:
				return power4;
			default:
				break;
			}
			break;
			
		case StatusType.Run :
			switch(level)
			{
			case 0:
				return run0;
			case 1:
				return run1;
			case 2:
				return run2;
			case 3:
				return run3;
			case 4:
				return run4;
			default:
				break;
			}
			break;
			
		case StatusType.Throw :
			switch(level)
			{
			case 0:
				return throw0;
			case 1:
				return throw1;
			case 2:
				return throw2;
			case 3:
				return throw3;
			case 4:
				return throw4;
			default:
				break;
			}
			break;
			
		case StatusType.Defense :
			switch(level)
			{
			case 0:
				return defensive0;
			case 1:
				return defensive1;
			case 2:
				return defensive2;
			case 3:
				return defensive3;
			case 4:
				return defensive4;
			default:
				break;
			}
			break;
			
		case StatusType.Speed :
			switch(level)
			{
			case 0:
				return speed0;
			case 1:
				return speed1;
			case 2:
				return speed2;
			case 3:
				return speed3;
			case 4:
				return speed4;
			default:
				break;
			}
			break;
			
		case StatusType.Control :
			switch(level)
			{
			case 0:
				return control0;
			case 1:
				return control1;
			case 2:
				return control2;
			case 3:
				return control3;
			case 4:
				return control4;
			default:
				break;
			}
			break;
			
		case StatusType.Stamina :
			switch(level)
			{
			case 0:
				return stamina0;
			case 1:
				return stamina1;
			case 2:
				return stamina2;
			case 3:
				return stamina3;
			case 4:
				return stamina4;
			default:
				break;
			}
			break;			
		case StatusType.Slider :
			switch(level)
			{
			case 0:
				return slider0;
			case 1:
				return slider1;
			case 2:
				return slider2;
			case 3:
				return slider3;
			case 4:
				return slider4;
			default:
				break;
			}
			break;
			
		case StatusType.Curve :
			switch(level)
			{
			case 0:
				return curve0;
			case 1:
				return curve1;
			case 2:
				return curve2;
			case 3:
				return curve3;
			case 4:
				return curve4;
			default:
				break;
			}
			break;
			
		case StatusType.Fork :
			switch(level)
			{
			case 0:
				return fork0;
			case 1:
				return fork1;
			case 2:
				return fork2;
			case 3:
				return fork3;
			case 4:
				return fork4;
			default:
				break;
			}
			break;
			
		case StatusType.Sinker :
			switch(level)
			{
			case 0:
				return sinker0;
			case 1:
				return sinker1;
			case 2:
				return sinker2;
			case 3:
				return sinker3;
			case 4:
				return sinker4;
			default:
				break;
			}
			break;
			
		case StatusType.Shoot :
			switch(level)
			{
			case 0:
				return shoot0;
			case 1:
				return shoot1;
			case 2:
				return shoot2;
			case 3:
				return shoot3;
			case 4:
				return shoot4;
			default:
				break;
			}
			break;
		}
		return 0;
	}

	//レア度の英字のみを返す
	public string GetRareName()
	{
		// Looks the member up again through DbData by SerialId and switches on that record's
		// TypeId, not this object's own TypeId. Values 1 to 4 give n, r, sr and ssr; every other
		// value, including 0 and 5, gives ur.
		switch(SingletonMonoBehaviour<DbData>.Instance.getMember(SerialId).TypeId)
		{
		case 1:
			return "n";
		case 2:
			return "r";
		case 3:
			return "sr";
		case 4:
			return "ssr";
		default:
			return "ur";
		}
	}

	//レア度の英字のみを返す(データベースで扱っている方)
	public string GetRareName2()
	{
		// Same lookup and mapping as GetRareName, but with upper-case labels; anything outside 1
		// to 4 gives UR.
		switch(SingletonMonoBehaviour<DbData>.Instance.getMember(SerialId).TypeId)
		{
		case 1:
			return "N";
		case 2:
			return "R";
		case 3:
			return "SR";
		case 4:
			return "SSR";
		default:
			return "UR";
		}
	}

	//レアイメージのパスを返す
	public string GetRareImagePath()
	{
		// Builds on the lower-case name: a looked-up TypeId of 3 yields
		// Sprites/Common/Rare/icon_rare_sr.
		return "Sprites/Common/Rare/icon_rare_" + GetRareName();
	}

	//画像パスを指定する
	public string GetImagePath()
	{
		// Prefix plus PicturePath as stored; a null PicturePath concatenates as empty and yields
		// only the folder prefix.
		return "Sprites/Common/Member/" + PicturePath;;
	}

	//ステータスの文字列を返す
	public string GetStatusName(int index)
	{
		// Index order matches GetStatusEnum and the first thirteen StatusType values, so the name
		// and the enum for the same index refer to the same ability. Index 12 and every unmatched
		// value, negatives included, return the Shoot label.
		switch(index)
		{
		case 0:
			return "ミート";
		
		case 1:
			return "パワー";
			
		case 2:
			return "走力";
			
		case 3:
			return "肩力";
			
		case 4:
			return "守備力";
			
		case 5:
			return "球速";
			
		case 6:
			return "コントロール";
			
		case 7:
			return "スタミナ";
		
		case 8:
			return "スライダー";
			
		case 9:
			return "カーブ";
			
		case 10:
			return "フォーク";
			
		case 11:
			return "シンカー";
			
		default:
			return "シュート";
		}	
	}

	//ステータスの値を返す
	public StatusType GetStatusEnum(int index)
	{
		// For indices 0 to 12 the result equals casting the index to StatusType. The default case
		// turns any out-of-range index into Shoot instead of failing, and the position members are
		// never returned.
		switch(index)
		{
		case 0:
			return MemberEntity.StatusType.Meet;
			
		case 1:
			return MemberEntity.StatusType.Power;
			
		case 2:
			return MemberEntity.StatusType.Run;

		case 3:
			return MemberEntity.StatusType.Throw;
			
		case 4:
			return MemberEntity.StatusType.Defense;
			
		case 5:
			return MemberEntity.StatusType.Speed;
			
		case 6:
			return MemberEntity.StatusType.Control;
			
		case 7:
			return MemberEntity.StatusType.Stamina;
			
		case 8:
			return MemberEntity.StatusType.Slider;
			
		case 9:
			return MemberEntity.StatusType.Curve;
			
		case 10:
			return MemberEntity.StatusType.Fork;
			
		case 11:
			return MemberEntity.StatusType.Sinker;
			
		default:
			return MemberEntity.StatusType.Shoot;
		}
	}
}
