/*
 * Blocks matches for 600 seconds after GameData's FirstMatchTime. Each frame, Update redraws the
 * label as blocked with a countdown or as ready, and CanMatch applies the same test.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MatchTimer : MonoBehaviour {
    private const int canMatchSpan = 600;
    public Text TitleText;
    public Text TimerText;

    private void Start() {
        if (!GameData.Instance.FirstMatchTime.HasValue) {
            // Backdating by the full span leaves zero time remaining, so a fresh session can match
            // at once.
            GameData.Instance.FirstMatchTime = DateTime.Now.AddSeconds(-canMatchSpan);
        }
    }

    private void Update() {
        var rect = TitleText.GetComponent<RectTransform>();
        var timeSpan = (GameData.Instance.FirstMatchTime.Value.AddSeconds(canMatchSpan) - DateTime.Now);
        if (0d < timeSpan.TotalSeconds) {
            TitleText.text = "試合不可";
            rect.offsetMin = new Vector2(20.0f, rect.offsetMin.y);
            TitleText.alignment = TextAnchor.MiddleLeft;
            // With 125 seconds left, Minutes is 2 and Seconds is 5, which shows 02 : 05.
            TimerText.text = "あと " + timeSpan.Minutes.ToString("00") + " : " + timeSpan.Seconds.ToString("00") + "で可能";
        }
        else {
            TitleText.text = "試合可能";
            rect.offsetMin = new Vector2(3.0f, rect.offsetMin.y);
            TitleText.alignment = TextAnchor.MiddleCenter;
            TimerText.text = string.Empty;
        }
    }

    public bool CanMatch() {
        var timeSpan = (GameData.Instance.FirstMatchTime.Value.AddSeconds(canMatchSpan) - DateTime.Now);
        // Exactly zero remaining counts as allowed.
        return (0d < timeSpan.TotalSeconds ? false : true);
    }

}
