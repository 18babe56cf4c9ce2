using System;
using UnityEngine;

/// <summary>
/// SNS への投稿 (投稿画面の URL を開く)
/// </summary>
public class SnsUtil
{
	/// <summary>
	/// 投稿先
	/// </summary>
	public enum SnsType
	{
		Twitter,
		Facebook,
		Line
	}

	/// <summary>
	/// 添付画像の形式
	/// </summary>
	public enum ImageType
	{
		PNG
	}

	/// <summary>
	/// メッセージと URL を投稿する (URL からは画像を添付できないので画像は使わない)
	/// </summary>
	public static void PostMessage(SnsType type, string message, string url, string imagePath = null, ImageType imageType = ImageType.PNG)
	{
		switch (type)
		{
		case SnsType.Twitter:
			Application.OpenURL("https://twitter.com/intent/tweet?text=" + Uri.EscapeDataString(message) + "&url=" + Uri.EscapeDataString(url));
			break;
		case SnsType.Facebook:
			Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=" + Uri.EscapeDataString(url) + "&quote=" + Uri.EscapeDataString(message));
			break;
		case SnsType.Line:
			Application.OpenURL("https://line.me/R/msg/text/?" + Uri.EscapeDataString(message + url));
			break;
		}
	}
}
