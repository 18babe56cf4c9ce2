/*
 * Holds one team member's values as settable properties. Seven position values, Pitcher through
 * Outfielder, are plain doubles. Each of the thirteen abilities, from Meet to Shoot, is a double
 * paired with an int limit-break count.
 */
using SQLite4Unity3d;

public class MyTeamEntity
{
	public MyTeamEntity()
	{
	}
	public int SerialId { get; set; }

	public int DisplayNo { get; set; }

	/// <summary>
	/// The position values have no LimitBreak partner, unlike every ability from Meet onward.
	/// </summary>
	public double Pitcher { get; set; }

	public double Catcher { get; set; }

	public double First { get; set; }

	public double Second { get; set; }

	public double Third { get; set; }

	public double Short { get; set; }

	public double Outfielder { get; set; }

	public double Meet { get; set; }

	/// <summary>
	/// Each ability double is followed by an int property with its name plus LimitBreak, so keep
	/// that pairing when adding an ability.
	/// </summary>
	public int MeetLimitBreak { get; set; }

	public double Power { get; set; }

	public int PowerLimitBreak { get; set; }

	public double Run { get; set; }

	public int RunLimitBreak { get; set; }

	public double Throw { get; set; }

	public int ThrowLimitBreak { get; set; }

	public double Defensive { get; set; }

	public int DefensiveLimitBreak { get; set; }

	public double Speed { get; set; }

	public int SpeedLimitBreak { get; set; }

	public double Control { get; set; }

	public int ControlLimitBreak { get; set; }

	public double Stamina { get; set; }

	public int StaminaLimitBreak { get; set; }

	public double Slider { get; set; }

	public int SliderLimitBreak { get; set; }

	public double Curve { get; set; }

	public int CurveLimitBreak { get; set; }

	public double Fork { get; set; }

	public int ForkLimitBreak { get; set; }

	public double Sinker { get; set; }

	public int SinkerLimitBreak { get; set; }

	public double Shoot { get; set; }

	public int ShootLimitBreak { get; set; }

}
