// Stand-in for the AdGeneration (ADG) ad SDK: no ads here; each call prints "[ad] Class.call" and returns, settings are stored.
using System;

/// Shared shape of the banners; T is the banner class, so each has its own settings.
public class AdgBanner<T>
{
	public static string IOSLocationID;
	public static string AndroidLocationID;
	public static string AdType;
	public static string Horizontal;
	public static string Vertical;

	protected static bool initialized;

	public static void initADG()
	{
		initialized = true;
		Print("initADG");
	}

	public static void showADG()
	{
		Print("showADG");
	}

	public static void hideADG()
	{
		Print("hideADG");
	}

	/// True once the banner has been set up (initADG), until finishADG.
	public static bool canCallADG()
	{
		return initialized;
	}

	protected static void Print(string call)
	{
		Console.WriteLine("[ad] " + typeof(T).Name + "." + call);
	}
}

public class AdgRectangle<T> : AdgBanner<T>
{
	public static bool IsIOSEasyPosition;
	public static int Width;
	public static int Height;
	public static int[] Margin;
	public static double Scale;
}

/// Shared shape of the interstitials; T is the interstitial class.
public class AdgInterstitial<T>
{
	public static string IOSInterLocationID;
	public static string AndroidInterLocationID;
	public static int BackgroundType;
	public static int CloseButtonType;
	public static int Frequency;
	public static bool IsPercentage;
	public static bool IsPreventAccidentClick;

	public static void initInterADG()
	{
		Print("initInterADG");
	}

	public static void showInterADG()
	{
		Print("showInterADG");
	}

	public static void finishADG()
	{
		Print("finishADG");
	}

	protected static void Print(string call)
	{
		Console.WriteLine("[ad] " + typeof(T).Name + "." + call);
	}
}

/// Top banner.
public class ADGUnitySDK : AdgBanner<ADGUnitySDK>
{
	public static bool IsIOSEasyPosition;

	public static void finishADG()
	{
		initialized = false;
		Print("finishADG");
	}
}

/// Bottom banner.
public class ADGBottom : AdgBanner<ADGBottom>
{
	/// Stored only, not printed: the main screen sets it every frame.
	private static int[] margins;

	public static void changeMarginADG(int[] margins)
	{
		ADGBottom.margins = margins;
	}

	public static void finishADG()
	{
		initialized = false;
		Print("finishADG");
	}
}

public class ADGRectangle1 : AdgRectangle<ADGRectangle1>
{
}

public class ADGRectangle2 : AdgRectangle<ADGRectangle2>
{
}

public class ADGRectangle3 : AdgRectangle<ADGRectangle3>
{
}

public class ADGInterstitial1 : AdgInterstitial<ADGInterstitial1>
{
	public static void dismissInterADG()
	{
		Print("dismissInterADG");
	}
}

public class ADGInterstitial2 : AdgInterstitial<ADGInterstitial2>
{
}

public class ADGInterstitial3 : AdgInterstitial<ADGInterstitial3>
{
	public static string MessageObjName;
}

public class ADGInterstitial4 : AdgInterstitial<ADGInterstitial4>
{
}

public class ADGInterstitial5 : AdgInterstitial<ADGInterstitial5>
{
}
