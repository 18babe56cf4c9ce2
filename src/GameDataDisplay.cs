/*
 * Converts numeric game statistics into display forms: number strings wrapped in Unity rich-text
 * colour tags, letter grades from G up to S, and sprites loaded from Resources. Each method is a
 * stateless chain of ascending "less than" checks, so the first threshold the value falls below
 * decides the result, and anything at or above the last threshold lands in the top band. The grade
 * letters and the three tag colours are shared across methods, but each method's cut-offs depend
 * on its scale. No state is shared between calls.
 */
using UnityEngine;

public static class GameDataDisplay
{
	/// <summary>
	/// Selects which threshold table ValueToColorValue applies. Usually, and any other value, skips
	/// both switch cases and falls through to the default table after the switch.
	/// </summary>
	public enum DisplayValueType
	{
		Usually,
		Speed,
		TotalPower
	}

	/// <summary>
	/// Only the top three bands get a colour tag, and lower bands return the plain number text. The
	/// number is formatted with double's default culture-sensitive ToString. For example, Speed 145
	/// gives a red tag, while TotalPower 145 gives a blue one.
	/// </summary>
	public static string ValueToColorValue(GameDataDisplay.DisplayValueType type, double value)
	{
		switch (type)
		{
		case GameDataDisplay.DisplayValueType.Speed:
			if (value < 90.0)
			{
				return string.Empty + value;
			}
			if (value < 110.0)
			{
				return string.Empty + value;
			}
			if (value < 120.0)
			{
				return string.Empty + value;
			}
			if (value < 130.0)
			{
				return string.Empty + value;
			}
			if (value < 140.0)
			{
				return string.Empty + value;
			}
			if (value < 150.0)
			{
				return "<color=#ff0000>" + value + "</color>";
			}
			if (value < 170.0)
			{
				return "<color=#d379b5>" + value + "</color>";
			}
			return "<color=#0000ff>" + value + "</color>";
		// This table matches the default one except that the pink band ends at 90 instead of 100,
		// the same cut-offs as TotalValueToSg.
		case GameDataDisplay.DisplayValueType.TotalPower:
			if (value < 20.0)
			{
				return string.Empty + value;
			}
			if (value < 40.0)
			{
				return string.Empty + value;
			}
			if (value < 50.0)
			{
				return string.Empty + value;
			}
			if (value < 60.0)
			{
				return string.Empty + value;
			}
			if (value < 70.0)
			{
				return string.Empty + value;
			}
			if (value < 80.0)
			{
				return "<color=#ff0000>" + value + "</color>";
			}
			if (value < 90.0)
			{
				return "<color=#d379b5>" + value + "</color>";
			}
			return "<color=#0000ff>" + value + "</color>";
		}
		// The default table has the same cut-offs as ValueToSg, so a tinted number and its letter
		// grade share a colour.
		if (value < 20.0)
		{
			return string.Empty + value;
		}
		if (value < 40.0)
		{
            return string.Empty + value;
		}
		if (value < 50.0)
		{
            return string.Empty + value;
		}
		if (value < 60.0)
		{
            return string.Empty + value;
		}
		if (value < 70.0)
		{
            return string.Empty + value;
		}
		if (value < 80.0)
		{
			return "<color=#ff0000>" + value + "</color>";
		}
		if (value < 100.0)
		{
			return "<color=#d379b5>" + value + "</color>";
		}
		return "<color=#0000ff>" + value + "</color>";
	}

	/// <summary>
	/// Maps codes 0 through 10 to position sprites. Any other code returns null, and so does a
	/// missing asset, so callers must handle a null sprite.
	/// </summary>
	public static Sprite PositionValueToSprite(int value)
	{
		Sprite result = null;
		switch (value)
		{
		case 0:
			result = Resources.Load<Sprite>("Sprites/Common/Position/position_pitcher");
			break;
		case 1:
			result = Resources.Load<Sprite>("Sprites/Common/Position/position_first");
			break;
		case 2:
			result = Resources.Load<Sprite>("Sprites/Common/Position/position_second");
			break;
		case 3:
			result = Resources.Load<Sprite>("Sprites/Common/Position/position_third");
			break;
		case 4:
			result = Resources.Load<Sprite>("Sprites/Common/Position/position_catcher");
			break;
		case 5:
			result = Resources.Load<Sprite>("Sprites/Common/Position/position_short");
			break;
		case 6:
			result = Resources.Load<Sprite>("Sprites/Common/Position/position_left");
			break;
		case 7:
			result = Resources.Load<Sprite>("Sprites/Common/Position/position_center");
			break;
		case 8:
			result = Resources.Load<Sprite>("Sprites/Common/Position/position_right");
			break;
		case 9:
			result = Resources.Load<Sprite>("Sprites/Common/Position/position_outfielder");
			break;
		case 10:
			result = Resources.Load<Sprite>("Sprites/Common/Position/position_sub");
			break;
		}
		return result;
	}

	/// <summary>
	/// Example: 75 gives a red B, 99.9 gives a pink A, and 100 gives a blue S. NaN fails every
	/// comparison and also ends up as S.
	/// </summary>
	public static string ValueToSg(double value)
	{
		if (value < 20.0)
		{
			return "G";
		}
		if (value < 40.0)
		{
			return "F";
		}
		if (value < 50.0)
		{
			return "E";
		}
		if (value < 60.0)
		{
			return "D";
		}
		if (value < 70.0)
		{
			return "C";
		}
		if (value < 80.0)
		{
			return "<color=#ff0000>B</color>";
		}
		if (value < 100.0)
		{
			return "<color=#d379b5>A</color>";
		}
		return "<color=#0000ff>S</color>";
	}

	/// <summary>
	/// This is identical to ValueToSg except that S starts at 90 instead of 100.
	/// </summary>
	public static string TotalValueToSg(double value)
	{
		if (value < 20.0)
		{
			return "G";
		}
		if (value < 40.0)
		{
			return "F";
		}
		if (value < 50.0)
		{
			return "E";
		}
		if (value < 60.0)
		{
			return "D";
		}
		if (value < 70.0)
		{
			return "C";
		}
		if (value < 80.0)
		{
			return "<color=#ff0000>B</color>";
		}
		if (value < 90.0)
		{
			return "<color=#d379b5>A</color>";
		}
		return "<color=#0000ff>S</color>";
	}

	/// <summary>
	/// Subtracts a fixed offset of 70. For example, 130 becomes 60, which ValueToSg grades as C.
	/// </summary>
	public static double SpeedToSgValue(double value)
	{
		return value - 70.0;
	}

	/// <summary>
	/// This uses its own larger scale, with bands only 50 wide between 500 and 650. For example,
	/// 620 loads Icon_B.
	/// </summary>
	public static Sprite TeamPowerToSprite(double value)
	{
		if (value < 300.0)
		{
			return Resources.Load<Sprite>("Sprites/Common/Icon/Icon_G");
		}
		if (value < 400.0)
		{
			return Resources.Load<Sprite>("Sprites/Common/Icon/Icon_F");
		}
		if (value < 500.0)
		{
			return Resources.Load<Sprite>("Sprites/Common/Icon/Icon_E");
		}
		if (value < 550.0)
		{
			return Resources.Load<Sprite>("Sprites/Common/Icon/Icon_D");
		}
		if (value < 600.0)
		{
			return Resources.Load<Sprite>("Sprites/Common/Icon/Icon_C");
		}
		if (value < 650.0)
		{
			return Resources.Load<Sprite>("Sprites/Common/Icon/Icon_B");
		}
		if (value < 800.0)
		{
			return Resources.Load<Sprite>("Sprites/Common/Icon/Icon_A");
		}
		return Resources.Load<Sprite>("Sprites/Common/Icon/Icon_S");
	}

	/// <summary>
	/// The cut-offs match TotalValueToSg, so the icon letter agrees with the string grade for the
	/// same value.
	/// </summary>
	public static Sprite TotalPowerToSprite(double value)
	{
		if (value < 20.0)
		{
			return Resources.Load<Sprite>("Sprites/Common/Icon/Icon_G");
		}
		if (value < 40.0)
		{
			return Resources.Load<Sprite>("Sprites/Common/Icon/Icon_F");
		}
		if (value < 50.0)
		{
			return Resources.Load<Sprite>("Sprites/Common/Icon/Icon_E");
		}
		if (value < 60.0)
		{
			return Resources.Load<Sprite>("Sprites/Common/Icon/Icon_D");
		}
		if (value < 70.0)
		{
			return Resources.Load<Sprite>("Sprites/Common/Icon/Icon_C");
		}
		if (value < 80.0)
		{
			return Resources.Load<Sprite>("Sprites/Common/Icon/Icon_B");
		}
		if (value < 90.0)
		{
			return Resources.Load<Sprite>("Sprites/Common/Icon/Icon_A");
		}
		return Resources.Load<Sprite>("Sprites/Common/Icon/Icon_S");
	}
}
