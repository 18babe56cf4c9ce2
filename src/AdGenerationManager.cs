/*
 * Sets up and drives ad slots from inspector settings: a top banner, a bottom banner, up to three
 * rectangle ads and up to five interstitials, each held by a static class such as ADGUnitySDK,
 * ADGBottom, ADGRectangleN or ADGInterstitialN. Start copies the per-slot values into those
 * classes' static fields and initializes the interstitials, so it has to run before the public
 * show methods are called. The show methods call initADG while canCallADG reports false and
 * showADG afterwards, and Disable blocks all of them; the hide methods ignore Disable.
 * ShowInterstitial(int) counts calls per slot in frequencyList and shows an ad only when the count
 * reaches that slot's Frequency.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AdGenerationManager : SingletonMonoBehaviour<AdGenerationManager>
{
	// 上の広告
	public string TopIosLocationID;
	public string TopAndroidLocationID;
	/// <summary>
	/// Numbering starts at SP = 1, so FREE is 5; ToString passes the member name, for example "SP"
	/// or "FREE", and FREE is the only type for which an explicit Width and Height are assigned.
	/// </summary>
	public enum AdType { SP = 1, LARGE, RECT, TABLET, FREE };
	public AdType TopAdType;

	// 下の広告
	public string BottomIosLocationID;
	public string BottomAndroidLocationID;
	public AdType BottomAdType;

	// 矩形の広告が最大3つ表示
	public List<string> RectangleIosLocationID;         // iOS
	public List<string> RectangleAndroidLocationID;     // Android
	public List<AdType> RectangleIosAdType;             // iOS広告種別
	public List<AdType> RectangleAndroidAdType;         // Android広告種別
	/// <summary>
	/// Horizontal and Vertical values reach the SDK as their names, for example "LEFT" or "BOTTOM".
	/// </summary>
	public enum Horizontal { LEFT, CENTER, RIGHT }
	public List<Horizontal> RectangleHorizontal;        // 矩形の広告の横の寄せ
	public enum Vertical { TOP, CENTER, BOTTOM }
	public List<Vertical> RectangleVertical;            // 矩形の広告の縦の寄せ
	public List<int> RectangleIosWidth;                 // iOS広告幅
	public List<int> RectangleAndroidWidth;             // Android広告幅
	public List<int> RectangleIosHeight;                // iOS広告高さ
	public List<int> RectangleAndroidHeight;            // Android広告高さ

	// インタースティシャル広告が最大5つ表示
	public List<string> IosInterLocationID;             // iOS
	public List<string> AndroidInterLocationID;         // Android
	/// <summary>
	/// Passed to the SDK as an int, so Normal is 0 and Orange is 4.
	/// </summary>
	public enum BackgroundType { Normal, White, Black, Blue, Orange }
	public List<BackgroundType> Background;             // 広告背景
	/// <summary>
	/// Passed as an int: Japanese1 is 0, English1 is 1.
	/// </summary>
	public enum CloseButtonType { Japanese1, English1 }
	public List<CloseButtonType> CloseButton;           // 広告右上閉じるボタン
	public List<int> Span; 				                // ボタンを押してインタースティシャルが表示されるまでの回数
	/// <summary>
	/// The random range from MinSpan and MaxSpan is used only when both are non-zero; if either is
	/// 0, Span is used as a fixed count.
	/// </summary>
	public List<int> MinSpan;                           // ボタンを押してインタースティシャルが表示されるまでの回数(ランダムの最小値)
	public List<int> MaxSpan;                           // ボタンを押してインタースティシャルが表示されるまでの回数(ランダムの最大値)
	/// <summary>
	/// One call counter per configured interstitial slot, created and filled in Start, so index n
	/// here belongs to slot n + 1.
	/// </summary>
	private List<int> frequencyList;

	// 広告の表示・非表示
	public bool Disable;
	public bool TopIsShow = true;
	public bool BottomIsShow = true;
	/// <summary>
	/// Records the last ShowADG or HideADG request for the bottom banner, not what the SDK actually
	/// displays.
	/// </summary>
	private bool isBottomVisible = false;
	public bool IsBottomVisible
	{
		get
		{
			return this.isBottomVisible;
		}
	}

	/// <summary>
	/// For each slot, its static settings are assigned before ShowADG or initInterADG is called for
	/// it.
	/// </summary>
	void Start()
	{
		//////////////////////////////////// 広告初期化
		this.frequencyList = new List<int>();

        // 上の広告
        ADGUnitySDK.IOSLocationID = this.TopIosLocationID;
        ADGUnitySDK.AndroidLocationID = this.TopAndroidLocationID;
        ADGUnitySDK.AdType = this.TopAdType.ToString();
        ADGUnitySDK.IsIOSEasyPosition = true;
        ADGUnitySDK.Horizontal = "CENTER";
        ADGUnitySDK.Vertical = "TOP";

		// When TopIsShow is false the top banner stays unrequested until ShowADG(ADGType.Top) is
		// called.
		if (this.TopIsShow)
		{
			this.ShowADG(ADGType.Top);
		}

		// 下の広告
		ADGBottom.IOSLocationID = this.BottomIosLocationID;
		ADGBottom.AndroidLocationID = this.BottomAndroidLocationID;
		ADGBottom.AdType = this.BottomAdType.ToString();
		ADGBottom.Horizontal = "CENTER";
		ADGBottom.Vertical = "BOTTOM";

        if (this.BottomIsShow)
		{
			this.ShowADG(ADGType.Bottom);
		}		

        // 矩形の広告1
		if (0 < this.RectangleIosLocationID.Count && 0 < this.RectangleAndroidLocationID.Count)
		{
			ADGRectangle1.IOSLocationID = this.RectangleIosLocationID[0];
			ADGRectangle1.AndroidLocationID = this.RectangleAndroidLocationID[0];
			ADGRectangle1.IsIOSEasyPosition = true;
			// Width and height are only pushed for FREE; other types keep whatever the static
			// fields already hold.
			if (this.RectangleAndroidAdType[0] == AdType.FREE)
			{
				ADGRectangle1.Width = this.RectangleAndroidWidth [0];
				ADGRectangle1.Height = this.RectangleAndroidHeight [0];
			}
			// The ad type is taken from the Android list; RectangleIosAdType is not read here.
			ADGRectangle1.AdType = this.RectangleAndroidAdType[0].ToString();
            // For a vertically centred slot the second margin value is a third-ish of the screen:
            // with Screen.height 1920, 1920 / 3.2 = 600.
            if (this.RectangleVertical[0] == Vertical.CENTER)
            {
                int edgeValue = Mathf.RoundToInt(Screen.height / 3.2f);
                ADGRectangle1.Margin = new int[] { 0, edgeValue, 0, 0 };
				// Scale is width divided by 300 in double arithmetic, so a width of 250 gives
				// about 0.833; it is only set for CENTER slots.
				ADGRectangle1.Scale = this.RectangleAndroidWidth[0] / 300d;
			}
			ADGRectangle1.Horizontal = this.RectangleHorizontal[0].ToString();
			ADGRectangle1.Vertical = this.RectangleVertical[0].ToString();
		}

        // 矩形の広告2
		if (1 < this.RectangleIosLocationID.Count && 1 < this.RectangleAndroidLocationID.Count)
		{
			ADGRectangle2.IOSLocationID = this.RectangleIosLocationID[1];
			ADGRectangle2.AndroidLocationID = this.RectangleAndroidLocationID[1];
			ADGRectangle2.IsIOSEasyPosition = true;
			if (this.RectangleAndroidAdType[1] == AdType.FREE) 
			{
				ADGRectangle2.Width = this.RectangleAndroidWidth [1];
				ADGRectangle2.Height = this.RectangleAndroidHeight [1];
			}
			ADGRectangle2.AdType = this.RectangleAndroidAdType[1].ToString();
			if (this.RectangleVertical[1] == Vertical.CENTER)
			{
                int edgeValue = Mathf.RoundToInt(Screen.height / 3.2f);
                ADGRectangle2.Margin = new int[] { 0, edgeValue, 0, 0 };
				ADGRectangle2.Scale = this.RectangleAndroidWidth[1] / 300d;
			}
			ADGRectangle2.Horizontal = this.RectangleHorizontal[1].ToString();
			ADGRectangle2.Vertical = this.RectangleVertical[1].ToString();
		}

        // 矩形の広告3
		if (2 < this.RectangleIosLocationID.Count && 2 < this.RectangleAndroidLocationID.Count)
		{
			ADGRectangle3.IOSLocationID = this.RectangleIosLocationID[2];
			ADGRectangle3.AndroidLocationID = this.RectangleAndroidLocationID[2];
			ADGRectangle3.IsIOSEasyPosition = true;
			if (this.RectangleAndroidAdType[2] == AdType.FREE) 
			{
				ADGRectangle3.Width = this.RectangleAndroidWidth [2];
				ADGRectangle3.Height = this.RectangleAndroidHeight [2];
			}
			ADGRectangle3.AdType = this.RectangleAndroidAdType[2].ToString();
			if (this.RectangleVertical[2] == Vertical.CENTER)
			{
                // This slot divides by 3.0 instead of 3.2: with Screen.height 1920 the margin is
                // 640.
                int edgeValue = Mathf.RoundToInt(Screen.height / 3.0f);
                ADGRectangle3.Margin = new int[] { 0, edgeValue, 0, 0 };
				ADGRectangle3.Scale = this.RectangleAndroidWidth[2] / 300d;
			}
			ADGRectangle3.Horizontal = this.RectangleHorizontal[2].ToString();
			ADGRectangle3.Vertical = this.RectangleVertical[2].ToString();
		}

        // インタースティシャル広告1
        if (0 < this.Span.Count)
		{
			ADGInterstitial1.IOSInterLocationID = this.IosInterLocationID[0];
			ADGInterstitial1.AndroidInterLocationID = this.AndroidInterLocationID[0];
			ADGInterstitial1.BackgroundType = (int)this.Background[0];
			ADGInterstitial1.CloseButtonType = (int)this.CloseButton[0];
			// The int overload of Random.Range excludes its upper bound, hence MaxSpan + 1:
			// MinSpan 3 and MaxSpan 5 give 3, 4 or 5.
			if (this.MinSpan[0] != 0 && this.MaxSpan[0] != 0)
			{
				ADGInterstitial1.Frequency = Random.Range(this.MinSpan[0], this.MaxSpan[0]+1);
			}
			else
			{
				ADGInterstitial1.Frequency = this.Span [0];
			}
			// Adding the counter here keeps frequencyList index equal to slot index for
			// ShowInterstitial(int).
			this.frequencyList.Add (0);
			ADGInterstitial1.IsPercentage = false;
			ADGInterstitial1.IsPreventAccidentClick = false;
			ADGInterstitial1.initInterADG();
			Debug.Log ("ADGInterstitial1 init");
		}

        // インタースティシャル広告2
        if (1 < this.Span.Count)
		{
			ADGInterstitial2.IOSInterLocationID = this.IosInterLocationID[1];
			ADGInterstitial2.AndroidInterLocationID = this.AndroidInterLocationID[1];
			ADGInterstitial2.BackgroundType = (int)this.Background[1];
			ADGInterstitial2.CloseButtonType = (int)this.CloseButton[1];
			if (this.MinSpan[1] != 0 && this.MaxSpan[1] != 0)
			{
				ADGInterstitial2.Frequency = Random.Range(this.MinSpan[1], this.MaxSpan[1]+1);
			}
			else
			{
				ADGInterstitial2.Frequency = this.Span [1];
			}
			this.frequencyList.Add (0);
			ADGInterstitial2.IsPercentage = false;
			ADGInterstitial2.IsPreventAccidentClick = false;
			ADGInterstitial2.initInterADG();
			Debug.Log ("ADGInterstitial2 init");
		}

        // インタースティシャル広告3
        if (2 < this.Span.Count)
		{
			ADGInterstitial3.IOSInterLocationID = this.IosInterLocationID[2];
			ADGInterstitial3.AndroidInterLocationID = this.AndroidInterLocationID[2];
			ADGInterstitial3.BackgroundType = (int)this.Background[2];
			ADGInterstitial3.CloseButtonType = (int)this.CloseButton[2];
			if (this.MinSpan[2] != 0 && this.MaxSpan[2] != 0)
			{
				ADGInterstitial3.Frequency = Random.Range(this.MinSpan[2], this.MaxSpan[2]+1);
			}
			else
			{
				ADGInterstitial3.Frequency = this.Span [2];
			}
			this.frequencyList.Add (0);
			ADGInterstitial3.IsPercentage = false;
			ADGInterstitial3.IsPreventAccidentClick = false;
			ADGInterstitial3.initInterADG();
			// MessageObjName is assigned after initInterADG and only for this slot.
			ADGInterstitial3.MessageObjName = "3";
			Debug.Log ("ADGInterstitial3 init");
		}

        // インタースティシャル広告4
        if (3 < this.Span.Count)
		{
			ADGInterstitial4.IOSInterLocationID = this.IosInterLocationID[3];
			ADGInterstitial4.AndroidInterLocationID = this.AndroidInterLocationID[3];
			ADGInterstitial4.BackgroundType = (int)this.Background[3];
			ADGInterstitial4.CloseButtonType = (int)this.CloseButton[3];
			if (this.MinSpan[3] != 0 && this.MaxSpan[3] != 0)
			{
				ADGInterstitial4.Frequency = Random.Range(this.MinSpan[3], this.MaxSpan[3]+1);
			}
			else
			{
				ADGInterstitial4.Frequency = this.Span [3];
			}
			this.frequencyList.Add (0);
			ADGInterstitial4.IsPercentage = false;
			ADGInterstitial4.IsPreventAccidentClick = false;
			ADGInterstitial4.initInterADG();
			Debug.Log ("ADGInterstitial4 init");
		}

        // インタースティシャル広告5
        if (4 < this.Span.Count)
		{
			ADGInterstitial5.IOSInterLocationID = this.IosInterLocationID[4];
			ADGInterstitial5.AndroidInterLocationID = this.AndroidInterLocationID[4];
			ADGInterstitial5.BackgroundType = (int)this.Background[4];
			ADGInterstitial5.CloseButtonType = (int)this.CloseButton[4];
			if (this.MinSpan[4] != 0 && this.MaxSpan[4] != 0)
			{
				ADGInterstitial5.Frequency = Random.Range(this.MinSpan[4], this.MaxSpan[4]+1);
			}
			else
			{
				ADGInterstitial5.Frequency = this.Span [4];
			}
			this.frequencyList.Add (0);
			ADGInterstitial5.IsPercentage = false;
			ADGInterstitial5.IsPreventAccidentClick = false;
			ADGInterstitial5.initInterADG();
			Debug.Log ("ADGInterstitial5 init");
		}

		////////////////////////////////////
    }

	/// <summary>
	/// Top and bottom banners are finished unconditionally, interstitials only for slots that Start
	/// configured under the same Span.Count guard; rectangle slots are not touched.
	/// </summary>
	void FinishADG()
	{
		// 上の広告終了
		ADGUnitySDK.finishADG();

		// 下の広告終了
		ADGBottom.finishADG();

		// インタースティシャル広告1終了
		if (0 < this.Span.Count)
		{
			ADGInterstitial1.finishADG();
		}

		// インタースティシャル広告2終了
		if (1 < this.Span.Count)
		{
			ADGInterstitial2.finishADG();
		}

		// インタースティシャル広告3終了
		if (2 < this.Span.Count)
		{
			ADGInterstitial3.finishADG();
		}

		// インタースティシャル広告4終了
		if (3 < this.Span.Count)
		{
			ADGInterstitial4.finishADG();
		}

		// インタースティシャル広告5終了
		if (4 < this.Span.Count)
		{
			ADGInterstitial5.finishADG();
		}
	}

	// 広告表示
	public void ShowADG(ADGType type)
	{
		// Disabled ads make the call a no-op for every type.
		if (!this.Disable)
		{
			switch(type)
			{
			// 上の広告
			case ADGType.Top:
				// While canCallADG is false the slot is initialized, otherwise it is shown again;
				// the same pattern repeats for each banner and rectangle.
				if(!ADGUnitySDK.canCallADG())
				{
					ADGUnitySDK.initADG();
				}
				else
				{
					ADGUnitySDK.showADG();
				}
				break;

			// 下の広告
			case ADGType.Bottom:
				if(!ADGBottom.canCallADG())
				{
					ADGBottom.initADG();
				}
				else
				{
					ADGBottom.showADG();
				}
				// The flag is set whether initADG or showADG ran.
				if (!this.isBottomVisible)
				{
					this.isBottomVisible = true;
				}
				break;

			// インタースティシャル広告
			case ADGType.Interstitial:
				// Always uses slot 1 and skips the frequency counter in ShowInterstitial(int).
				ADGInterstitial1.showInterADG();
				break;

			// ADGType.Rectangle lands here and does nothing; rectangles go through ShowRectangle.
			default:
				break;
			}
		}
	}

	// 矩形の広告表示
	public void ShowRectangle(int index)
	{
		if (!this.Disable) 
		{
			// Index 0 to 2 maps to rectangle slots 1 to 3; any other index is ignored.
			switch (index)
			{
			// 矩形の広告1
			case 0:
				if(!ADGRectangle1.canCallADG())
				{
					ADGRectangle1.initADG();
				}
				else
				{
					ADGRectangle1.showADG();
				}
				break;

				// 矩形の広告2
			case 1:
				if(!ADGRectangle2.canCallADG())
				{
					ADGRectangle2.initADG();
				}
				else
				{
					ADGRectangle2.showADG();
				}
				break;

				// 矩形の広告3
			case 2:
				if(!ADGRectangle3.canCallADG())
				{
					ADGRectangle3.initADG();
				}
				else
				{
					ADGRectangle3.showADG();
				}
				break;

			default:
				break;
			}
		}
	}

	// 矩形の広告非表示
	public void HideRectangle(int index)
	{
		// Not gated by Disable, and hideADG runs only when canCallADG reports true.
		switch(index)
		{
		// 矩形の広告1
		case 0:
			if(ADGRectangle1.canCallADG())
			{
				ADGRectangle1.hideADG();
			}
			break;

			// 矩形の広告2
		case 1:
			if(ADGRectangle2.canCallADG())
			{
				ADGRectangle2.hideADG();
			}
			break;

			// 矩形の広告3
		case 2:
			if(ADGRectangle3.canCallADG())
			{
				ADGRectangle3.hideADG();
			}
			break;

		default:
			break;
		}
	}

	// インタースティシャル広告表示
	public void ShowInterstitial()
	{
		if (!this.Disable) 
		{
			// Shows slot 1 immediately, without counting.
			ADGInterstitial1.showInterADG();
		}
	}

	// インタースティシャル広告表示
	public void ShowInterstitial(int index)
	{
		// The index must be below Span.Count, because frequencyList only has entries for
		// configured slots.
		if (!this.Disable) 
		{
			switch (index) 
			{
			// インタースティシャル広告1
			case 0:
				// With Frequency 3, calls one and two only raise the counter to 1 and 2; call
				// three matches and shows the ad.
				this.frequencyList[index] += 1;
				// A Frequency of 0 makes every call show an ad, since the counter is reset each
				// time.
				if (ADGInterstitial1.Frequency.Equals(0) || this.frequencyList[index].Equals(ADGInterstitial1.Frequency))
				{
					ADGInterstitial1.showInterADG();
					// The next Frequency is drawn again, so with a random range each cycle can
					// have a different length.
					if (this.MinSpan[0] != 0 && this.MaxSpan[0] != 0)
					{
						ADGInterstitial1.Frequency = Random.Range(this.MinSpan[0], this.MaxSpan[0]+1);
					}
					else
					{
						ADGInterstitial1.Frequency = this.Span [0];
					}
					// Reset after showing so counting restarts from zero for the next cycle.
					this.frequencyList[index] = 0;
				}
				break;

				// インタースティシャル広告2
			case 1:
				this.frequencyList[index] += 1;
				if (ADGInterstitial2.Frequency.Equals(0) || this.frequencyList[index].Equals(ADGInterstitial2.Frequency))
				{
					ADGInterstitial2.showInterADG();
					if (this.MinSpan[1] != 0 && this.MaxSpan[1] != 0)
					{
						ADGInterstitial2.Frequency = Random.Range(this.MinSpan[1], this.MaxSpan[1]+1);
					}
					else
					{
						ADGInterstitial2.Frequency = this.Span [1];
					}
					this.frequencyList[index] = 0;
				}
				break;

				// インタースティシャル広告3
			case 2:
				this.frequencyList[index] += 1;
				if (ADGInterstitial3.Frequency.Equals(0) || this.frequencyList[index].Equals(ADGInterstitial3.Frequency))
				{
					ADGInterstitial3.showInterADG();
					if (this.MinSpan[2] != 0 && this.MaxSpan[2] != 0)
					{
						ADGInterstitial3.Frequency = Random.Range(this.MinSpan[2], this.MaxSpan[2]+1);
					}
					else
					{
						ADGInterstitial3.Frequency = this.Span [2];
					}
					this.frequencyList[index] = 0;
				}
				break;

				// インタースティシャル広告4
			case 3:
				this.frequencyList[index] += 1;
				if (ADGInterstitial4.Frequency.Equals(0) || this.frequencyList[index].Equals(ADGInterstitial4.Frequency))
				{
					ADGInterstitial4.showInterADG();
					if (this.MinSpan[3] != 0 && this.MaxSpan[3] != 0)
					{
						ADGInterstitial4.Frequency = Random.Range(this.MinSpan[3], this.MaxSpan[3]+1);
					}
					else
					{
						ADGInterstitial4.Frequency = this.Span [3];
					}
					this.frequencyList[index] = 0;
				}
				break;

				// インタースティシャル広告5
			case 4:
				this.frequencyList[index] += 1;
				if (ADGInterstitial5.Frequency.Equals(0) || this.frequencyList[index].Equals(ADGInterstitial5.Frequency))
				{
					ADGInterstitial5.showInterADG();
					if (this.MinSpan[4] != 0 && this.MaxSpan[4] != 0)
					{
						ADGInterstitial5.Frequency = Random.Range(this.MinSpan[4], this.MaxSpan[4]+1);
					}
					else
					{
						ADGInterstitial5.Frequency = this.Span [4];
					}
					this.frequencyList[index] = 0;
				}
				break;

			default:
				break;
			}
		}
	}

	// 広告非表示
	public void HideADG(ADGType type)
	{
		// Runs even when Disable is set.
		switch(type)
		{
		// 上の広告
		case ADGType.Top:
			if(ADGUnitySDK.canCallADG())
			{
				ADGUnitySDK.hideADG();
			}
			break;

		// 下の広告
		case ADGType.Bottom:
			if(ADGBottom.canCallADG())
			{
				ADGBottom.hideADG();
			}

			// Cleared even when canCallADG was false and hideADG was not called.
			if (this.isBottomVisible)
			{
				this.isBottomVisible = false;
			}
			break;

		// インタースティシャル広告
		case ADGType.Interstitial:
			// Only slot 1 is dismissed, whichever interstitial was shown.
			ADGInterstitial1.dismissInterADG();
			break;

		default:
			break;
		}
	}

	// インタースティシャル広告非表示
	public void HideInterADG()
	{
		// Same effect as HideADG(ADGType.Interstitial).
		ADGInterstitial1.dismissInterADG();
	}

	// ADG表示タイプ
	public enum ADGType
	{
		/// <summary>
		/// Top starts at 1, so Bottom is 2, Interstitial 3 and Rectangle 4; Rectangle has no case
		/// in ShowADG or HideADG.
		/// </summary>
		Top = 1,
		Bottom,
		Interstitial,
		Rectangle,
	}
}
