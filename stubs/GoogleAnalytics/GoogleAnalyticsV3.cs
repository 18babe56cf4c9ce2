// Stand-in for the Google Analytics v3 plugin: no analytics here; a call prints "[ad] ..." and returns.
using System;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void DispatchHits()
	{
		Console.WriteLine("[ad] GoogleAnalyticsV3.DispatchHits");
	}
}
