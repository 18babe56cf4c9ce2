/*
 * Chooses and loads the scene that follows an event, updating the turn and roster in GameData on
 * the way. A pending draft is checked first. The April member turns, the third-year departure
 * turns and the draft turn are handled directly. Any other turn goes to the match scene if the
 * event raised that flag. Otherwise the turn advances and the event scene opens for the new turn's
 * condition-4 events, or the main scene when there are none. The turn's BGM is passed when
 * resuming from a continue or heading to a scout event, unless it is already playing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class EventNextScenesProcess : MonoBehaviour
{
    /// <summary>
    /// Set only when a condition-4 event is found on an April member turn; it makes the transition
    /// choose BGM the same way a continue does.
    /// </summary>
    private bool isScoutEvent;

    public void NextScenesProcess()
    {
        var nextScenes = String.Empty;

        // イベント終了フラグをリセット
        SingletonMonoBehaviour<GameData>.Instance.IsEndEvent = false;
        // Leaving an event, by a tap or by Continue from the title, comes here: the random event
        // flag is cleared once, here.
        SingletonMonoBehaviour<GameData>.Instance.IsRandomEvent = false;

        // 現在のターンに応じて遷移先を変化させる
        if (SingletonMonoBehaviour<GameData>.Instance.IsGotoDraftScene)
        {
            nextScenes = "S14_Draft";

            // 5月1日からのドラフトシーンへ変更
            SingletonMonoBehaviour<GameData>.Instance.Turn = ConstValue.DraftTurn;
        }
        else {
            var isDecidedScene = false;
            switch (SingletonMonoBehaviour<GameData>.Instance.Turn)
            {
                // ターン開始前のスカウトイベント回収(ターンが進む前に発生)
                case ConstValue.AddAprilMembersTurn1:
                case ConstValue.AddAprilMembersTurn2:
                    // On an April member turn the scout flag alternates. One pass promotes
                    // members, adds the April members, sets the flag and leaves. The next pass
                    // clears the flag and falls through to the ordinary turn handling below.
                    if (SingletonMonoBehaviour<GameData>.Instance.IsScoutEvent)
                    {
                        // 総合トレーニング終了後のイベントなのでシーンを遷移させない
                        SingletonMonoBehaviour<GameData>.Instance.IsScoutEvent = false;
                    }
                    else
                    {
                        // 昇格処理
                        GameDataUpdate.PromotionMembers();
                        // 4月の新人追加
                        GameDataUpdate.AddAprilMembers();

                        SingletonMonoBehaviour<GameData>.Instance.IsScoutEvent = true;

                        // 4/1は削除処理へ
                        if (0 < SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList.Count)
                        {
                            nextScenes = "S15_DeleteMember";
                        }
                        else
                        {
                            nextScenes = "S4_Main";
                        }
                        isDecidedScene = true;
                    }
                    break;
                case ConstValue.Leave3GradeMembersTurn1:
                case ConstValue.Leave3GradeMembersTurn2:
                    // 3年生卒団
                    GameDataUpdate.LeaveGrade3Members();

                    // ターンを進める
                    GameDataUpdate.NextTurnWithLogic();
                    nextScenes = "S4_Main";
                    isDecidedScene = true;
                    break;
                // ドラフト
                case ConstValue.DraftTurn:
                    nextScenes = "S14_Draft";
                    isDecidedScene = true;
                    break;
            }

            // Reached on ordinary turns and on the pass of an April member turn that cleared the
            // scout flag.
            if (!isDecidedScene)
            {
                // 試合シーンへ遷移するフラグが立っているか
                if (SingletonMonoBehaviour<GameData>.Instance.IsMoveMatchScene)
                {
                    nextScenes = "S12_Match";
                }
                else
                {
                    // ターンを進める
                    GameDataUpdate.NextTurnWithLogic();

                    // イベントリストから対象ターンのイベントを抽出
                    var eventList = new List<EventEntity>();
                    var eventListByTurn = new List<EventEntity>();
                    foreach (var eventItem in SingletonMonoBehaviour<DbData>.Instance.EventList)
                    {
                        if (eventItem.HappenTurn == SingletonMonoBehaviour<GameData>.Instance.Turn)
                        {
                            eventList.Add(eventItem);
                        }
                    }
                    if (0 < eventList.Count)
                    {
                        // 対象ターンのイベント抽出
                        foreach (var eventItem in eventList)
                        {
                            // Only condition-4 events are kept here; conditions 0, 1 and 5 are
                            // judged in TrainingNextScenesProcess.
                            if (eventItem.Condition == 4)
                            {
                                eventListByTurn.Add(eventItem);
                            }
                        }
                    }

                    // リストに値が入っていたらイベントを発生
                    if (0 < eventListByTurn.Count)
                    {
                        // EventController reads this list when the event scene starts.
                        SingletonMonoBehaviour<GameData>.Instance.EventList = eventListByTurn;
                        nextScenes = "S6_Event";

                        switch (SingletonMonoBehaviour<GameData>.Instance.Turn)
                        {
                            // スカウトイベントターンなので、選択後にイベント発生させる
                            case ConstValue.AddAprilMembersTurn1:
                            case ConstValue.AddAprilMembersTurn2:
                                isScoutEvent = true;
                                break;
                            default:
                                isScoutEvent = false;
                                break;
                        }
                    }
                    else
                    {
                        nextScenes = "S4_Main";
                    }
                }
            }
        }

        // 2回表示されるBGMがあるので、バグ対策
        if (SingletonMonoBehaviour<GameData>.Instance.IsContinueScene || isScoutEvent)
        {
            SingletonMonoBehaviour<GameData>.Instance.IsContinueScene = false;
            SingletonMonoBehaviour<GameData>.Instance.Save();

            var nextBgm = SingletonMonoBehaviour<GameData>.Instance.GetBgmByCurrentTurn();
            // When the chosen track is already playing, the overload without BGM is used so the
            // track does not restart.
            if (SingletonMonoBehaviour<SoundManager>.Instance.CurrentBgm != null && SingletonMonoBehaviour<SoundManager>.Instance.CurrentBgm.Equals(nextBgm))
            {
                SceneUtil.SceneChange(nextScenes, 0.2f, Color.black);
            }
            else
            {
                SceneUtil.SceneChange(nextScenes, nextBgm, 0.2f, Color.black);
            }
        }
        else
        {
            // Plain transitions keep whatever BGM is playing.
            SingletonMonoBehaviour<GameData>.Instance.Save();
            SceneUtil.SceneChange(nextScenes, 0.2f, Color.black);
        }
    }
}
