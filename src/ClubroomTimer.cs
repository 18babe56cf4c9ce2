/*
 * Drives one clubroom button's enabled state and label, either from a wall-clock countdown or from
 * a turn counter held in the shared GameData singleton. Start prepares the GameData values the
 * selected mode reads. Update then recomputes the button state and text every frame from those
 * values, so Start must run first.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class ClubroomTimer : MonoBehaviour {

    /// <summary>
    /// 部室解放時間(秒)
    /// </summary>
    const int enterClubroomSpan = 20;

    /// <summary>
    /// 部室解放経過ターン数
    /// </summary>
    const int enterClubroomTurn = 4;


    public enum CountDownType
    {
        /// <summary>
        /// 秒数
        /// </summary>
        Time = 0,

        /// <summary>
        /// ターン
        /// </summary>
        Turn = 1
    }
    /// <summary>
    /// Start prepares data only for the mode set when it runs, so changing this later leaves the
    /// other mode's GameData values unprepared.
    /// </summary>
    public CountDownType countDownType = CountDownType.Time;  //制限方法

    public Button EnterClubroomButton;  //ユニフォーム部室ボタン

    public Text EnterClubroomText;  //ユニフォーム部室ボタンのテキスト

    List<Button> buttonList;  //ボタンリスト

	// Use this for initialization
	void Start ()
    {
        switch (countDownType)
        {
            case CountDownType.Time:
                //初回の場合は時間を設定する
                if (!SingletonMonoBehaviour<GameData>.Instance.FirstEnterClubroomTime.HasValue)
                {
                    // Backdating by the full span puts the deadline (this time plus
                    // enterClubroomSpan) already in the past, so the button opens at once on the
                    // first visit; later visits keep the stored time.
                    SingletonMonoBehaviour<GameData>.Instance.FirstEnterClubroomTime = DateTime.Now.AddSeconds(-enterClubroomSpan);
                }
                break;
            default:
                //ユニフォーム部室がlock状態では残りターンが-1であるため、4を設定する
                if (SingletonMonoBehaviour<GameData>.Instance.EnterClubroomRemainTurn < 0)
                {
                    // A negative remaining count is reset to enterClubroomTurn, so -1 becomes 4.
                    SingletonMonoBehaviour<GameData>.Instance.EnterClubroomRemainTurn = enterClubroomTurn;
                }
                //ユニフォーム部室が初開放の場合は、enterClubroomRemainTurnを0ターンにする
                if (SingletonMonoBehaviour<GameData>.Instance.IsSetFirstClubroomCount == false)
                {
                    // This runs after the reset above, so while IsSetFirstClubroomCount is false
                    // the count always ends at 0 and the button opens as soon as Turn reaches 5.
                    SingletonMonoBehaviour<GameData>.Instance.EnterClubroomRemainTurn = 0;
                }
                break;       
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        switch (countDownType)
        {
            // Value throws if FirstEnterClubroomTime is still null, which Start prevents in this
            // mode.
            case CountDownType.Time:
                //残り時間計算
                var TimeSpan = SingletonMonoBehaviour<GameData>.Instance.FirstEnterClubroomTime.Value.AddSeconds(enterClubroomSpan) - DateTime.Now;

                //ユニフォーム部室の残り時間を表示
                if (0.0 < TimeSpan.TotalSeconds)
                {
                    //ボタン操作不可能
                    if (EnterClubroomButton.interactable == true)
                    {
                        // Checking first avoids writing the same value every frame.
                        EnterClubroomButton.interactable = false;
                    }

                    // Minutes and Seconds are parts of the span, not totals; for example, 12.4
                    // seconds left shows あと 00 : 12, and any hours part is dropped.
                    EnterClubroomText.text = "あと " + TimeSpan.Minutes.ToString("00") + " : " + TimeSpan.Seconds.ToString("00");
                }
                else
                {
                    //ボタン操作可能
                    if (EnterClubroomButton.interactable == false)
                    {
                        EnterClubroomButton.interactable = true;
                    }
                    EnterClubroomText.text = "入る!";
                }
                break;
            case CountDownType.Turn:
                // Before turn 5 the button stays locked whatever the remaining count is.
                if(SingletonMonoBehaviour<GameData>.Instance.Turn < 5)
                {
                    EnterClubroomText.text = "ターン5に開放";
                    EnterClubroomButton.interactable = false;
                }
                else if (SingletonMonoBehaviour<GameData>.Instance.EnterClubroomRemainTurn <= 0)
                {
                    //ボタン操作可能
                    if (EnterClubroomButton.interactable == false)
                    {
                        // A remaining count of zero or below means the clubroom is open.
                        EnterClubroomButton.interactable = true;
                    }
                    EnterClubroomText.text = "入る!";
                }
                else
                {
                    //ボタン操作不可
                    if (EnterClubroomButton.interactable == true)
                    {
                        EnterClubroomButton.interactable = false;
                    }
                    //ユニフォーム部室の残りターン数を表示
                    EnterClubroomText.text = "あと " + SingletonMonoBehaviour<GameData>.Instance.EnterClubroomRemainTurn + "ターン";
                }
                break;
        }
    }

}
