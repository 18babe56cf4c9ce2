/*
 * Decides once per calendar day whether a login reward is due, then grants it. Day bookkeeping
 * lives in the GameData singleton, and reward rows come from the DbData singleton's
 * LoginBonusList. CanGetLoginBonus comes first: on a new day it stamps LastGetLoginBonusDay,
 * recomputes ElapsedDay, clears ReadTodayCampaign and saves, so a second call on the same day
 * returns false. AddLoginBonus then uses that stored ElapsedDay to pick a row, adds its amounts to
 * the player's totals and saves. It returns two display strings, today's reward and a preview of
 * tomorrow's.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using static PlayerData;
using UnityEngine.SceneManagement;

public class LoginBonus
{
    /// <summary>
    /// Returns true only when the chosen row grants something. The date stamp and save happen
    /// before that check, so a day whose row is all zeros is still marked as handled.
    /// </summary>
    public bool CanGetLoginBonus()
    {
        // Local dates are compared as yyyyMMdd strings, so the time of day is ignored. A bonus at
        // 23:59 and a call at 00:01 the next day count as different days.
        string today = DateTime.Now.ToString("yyyyMMdd");

        //今日ログインボーナスをもらっているかチェック
        if (SingletonMonoBehaviour<GameData>.Instance.LastGetLoginBonusDay.HasValue)
        {
            string lastBounsDay = SingletonMonoBehaviour<GameData>.Instance.LastGetLoginBonusDay.Value.ToString("yyyyMMdd");
            //日時の確認
            if (today.Equals(lastBounsDay))
            {
                //もらっている場合はなにもしない
                return false;
            }
            else
            {
                //もらっていない場合はもらった日を今日に変更、経過日数を更新
                SingletonMonoBehaviour<GameData>.Instance.LastGetLoginBonusDay = DateTime.Today;
                //経過日数を計算
                SingletonMonoBehaviour<GameData>.Instance.ElapsedDay = (DateTime.Now - SingletonMonoBehaviour<GameData>.Instance.StartTime.Value).Days;
                //ボーナスをもらっていないフラグをOFF
                SingletonMonoBehaviour<GameData>.Instance.ReadTodayCampaign = false;
                //セーブ
                SingletonMonoBehaviour<GameData>.Instance.Save();
                //いずれかのボーナスがあるかチェック
                LoginBonusEntity loginBonusEntity;
                // ElapsedDay is the whole number of days since StartTime, truncated by
                // TimeSpan.Days. A start 3 days 20 hours ago gives 3, which selects index 3 (day
                // 4). Past the end, the last row is reused: with 7 rows and ElapsedDay 10, index 6
                // is used.
                if (SingletonMonoBehaviour<GameData>.Instance.ElapsedDay < SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count)
                {
                    loginBonusEntity = SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<GameData>.Instance.ElapsedDay];
                }
                else
                {
                    loginBonusEntity = SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count - 1];
                }
                // Facility alone counts as a bonus here, so a day with only a training
                // level is reported as something to give.
                if (loginBonusEntity.AddPoint != 0 || loginBonusEntity.AddTicket != 0 || loginBonusEntity.Facility != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        else
        {
            //ボーナスを取得済みにし、ログインボーナス日を今日に変更、経過日数を初期化
            SingletonMonoBehaviour<GameData>.Instance.LastGetLoginBonusDay = DateTime.Today;
            // The first-ever check counts as day zero and reads index 0.
            SingletonMonoBehaviour<GameData>.Instance.ElapsedDay = 0;
            //ボーナスをもらっていないフラグをOFF
            SingletonMonoBehaviour<GameData>.Instance.ReadTodayCampaign = false;
            //セーブ
            SingletonMonoBehaviour<GameData>.Instance.Save();
            // An empty list returns false here instead of indexing.
            if (SingletonMonoBehaviour<GameData>.Instance.ElapsedDay < SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count)
            {
                var loginBonusEntity = SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<GameData>.Instance.ElapsedDay];
                if (loginBonusEntity.AddPoint != 0 || loginBonusEntity.AddTicket != 0 || loginBonusEntity.Facility != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }
    }

    /// <summary>
    /// The date is never read here; the row comes from the ElapsedDay that CanGetLoginBonus stored.
    /// Each call adds the amounts again.
    /// </summary>
    public List<string> AddLoginBonus()
    {
        LoginBonusEntity loginBonusEntity;
        if (SingletonMonoBehaviour<GameData>.Instance.ElapsedDay < SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count)
        {
            loginBonusEntity = SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<GameData>.Instance.ElapsedDay];
        }
        else
        {
            loginBonusEntity = SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count - 1];
        }
        StringBuilder bouns = new StringBuilder();
        StringBuilder nextBouns = new StringBuilder();
        // The label is one-based, so ElapsedDay 0 shows day 1. Size and color are set with
        // rich-text tags in the string.
        bouns.Append("<size=30px>ログイン" + (SingletonMonoBehaviour<GameData>.Instance.ElapsedDay + 1).ToString() + "日目のボーナス！</size>\n\n");

        if (loginBonusEntity.AddPoint != 0)
        {
            // Points and training levels go into separate login-bonus counters rather than live
            // values, which matches the closing note that they take effect on starting anew.
            SingletonMonoBehaviour<GameData>.Instance.LoginBonusPoint += loginBonusEntity.AddPoint;
            bouns.Append("<size=30px><color=red>" + loginBonusEntity.AddPoint.ToString() + "ポイント</color></size>\n");
        }
        if (loginBonusEntity.AddTicket != 0)
        {
            // Tickets are added straight to the player's ticket count.
            SingletonMonoBehaviour<GameData>.Instance.Ticket += loginBonusEntity.AddTicket;
            bouns.Append("<size=30px><color=red>ちゅうせん券" + loginBonusEntity.AddTicket.ToString() + "枚</color></size>\n");
        }
        if (loginBonusEntity.Facility != 0)
        {
            SingletonMonoBehaviour<GameData>.Instance.LoginBonusFacilityPoint += loginBonusEntity.Facility;
            bouns.Append("<size=30px><color=red>練習レベル+" + loginBonusEntity.Facility.ToString() + "</color></size>\n");
        }

        bouns.Append("\n獲得しました。\n\n");

        //明日の報酬
        LoginBonusEntity tomorrowLoginBonusEntity = null;
        // Tomorrow is ElapsedDay + 1, clamped the same way as today, so once today is the last row
        // the preview repeats it.
        if (SingletonMonoBehaviour<GameData>.Instance.ElapsedDay + 1 < SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count)
        {
            tomorrowLoginBonusEntity = SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<GameData>.Instance.ElapsedDay + 1];
        }
        else
        {
            tomorrowLoginBonusEntity = SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count - 1];
        }

        // Both branches assign a list element, so this is only null if the list itself holds a
        // null entry.
        if (tomorrowLoginBonusEntity != null)
        {
            if (tomorrowLoginBonusEntity.AddPoint != 0 || tomorrowLoginBonusEntity.AddTicket != 0 || tomorrowLoginBonusEntity.Facility != 0)
            {
                string tommorowBouns = "明日は";
                if (tomorrowLoginBonusEntity.AddPoint != 0)
                {
                    tommorowBouns += tomorrowLoginBonusEntity.AddPoint.ToString() + "ポイント";
                    // A separator follows an item only when a later item exists. Points 100 with
                    // training level 2 gives "明日は100ポイント、練習レベル+2がもらえるよ♪".
                    if (tomorrowLoginBonusEntity.AddTicket != 0 || tomorrowLoginBonusEntity.Facility != 0)
                    {
                        tommorowBouns += "、";
                    }
                }
                if (tomorrowLoginBonusEntity.AddTicket != 0)
                {
                    tommorowBouns += "ちゅうせん券" + tomorrowLoginBonusEntity.AddTicket.ToString() + "枚";
                    if (tomorrowLoginBonusEntity.Facility != 0)
                    {
                        tommorowBouns += "、";
                    }
                }
                if (tomorrowLoginBonusEntity.Facility != 0)
                {
                    tommorowBouns += "練習レベル+" + tomorrowLoginBonusEntity.Facility.ToString();
                }
                tommorowBouns += "がもらえるよ♪\n";

                nextBouns.Append(tommorowBouns);
            }
        }
        // The note is appended even when no preview line was added.
        nextBouns.Append("\n\n\n<size=18px>※ポイントと練習レベルは「新しくはじめる」をすると反映されます</size>");

        //減算値を据え置くためにここでセーブ
        SingletonMonoBehaviour<GameData>.Instance.Save();

        // Index 0 holds today's reward message, and index 1 holds tomorrow's preview plus the
        // note.
        List<string> tempList = new List<string>();
        tempList.Add(bouns.ToString());
        tempList.Add(nextBouns.ToString());

        return tempList;
    }

}
