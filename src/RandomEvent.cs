/*
 * Generates one random event for a team member and returns its scenario pages for TextController.
 * It picks a member, then draws a good or bad event from DbData.RandomEventList using the member's
 * and staff luck. It adds the event's points to GameData and applies its per-status changes to the
 * member within the member's limits. The pages are the event text split on blank lines, then a
 * points line, then coloured status lines. RandomEventStart must run before GetMemeberPicturePath,
 * because the path is stored during the status update.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class RandomEvent
{
    /// <summary>
    /// Set in updateStatus from the DbData member entry; stays null until RandomEventStart has run.
    /// </summary>
    private string memberPicturePath;

    /// <summary>
    /// The chosen MemberData is changed in place and GameData points and limit-break lists grow, so
    /// each call applies a new event.
    /// </summary>
    public List<string> RandomEventStart()
    {
        // ランダムにメンバーを選択
        MemberData memberData = chooseMember();

        // メンバーのステータスを更新する
        List<string> returnList = updateStatus(memberData);

        return returnList;
    }

    // ランダムにメンバーを取得
    private MemberData chooseMember()
    {
        int playerCategory;

        // パーセンテージを指定
        var rand = UnityEngine.Random.Range(0, 100);

        // サブメン1が存在しない場合、必ずAチームから取得
        if (SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count == 0)
        {
            // Forcing 0 stops the sub-member branch, which reads SubMember1List, from running when
            // that list is empty.
            rand = 0;
        }
        if (rand < 70)
        {
            // Aチームのメンバーより選択
            playerCategory = 0;
        }
        else
        {
            // サブメンバーより選択
            playerCategory = 1;
        }

        int targetList = 0;
        List<MemberData> memberList = new List<MemberData>();

        switch (playerCategory)
        {
            case 0: // Aメンバーから取得

                // 投手か野手か選択
                targetList = UnityEngine.Random.Range(0, 2);

                switch (targetList)
                {
                    case 0: // 野手
                        memberList = SingletonMonoBehaviour<GameData>.Instance.FielderList;
                        break;
                    case 1: // 投手
                        memberList = SingletonMonoBehaviour<GameData>.Instance.PitcherList;
                        break;
                }
                break;

            case 1: // サブメンバーから取得
                // SubMember2List is offered only when it has members; otherwise SubMember1List is
                // used.
                if (0 < SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count)
                {


                    // サブメン1かサブメン2か選択
                    targetList = UnityEngine.Random.Range(0, 2);

                    switch (targetList)
                    {
                        case 0: // サブメン1
                            memberList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
                            break;
                        case 1: // サブメン2
                            memberList = SingletonMonoBehaviour<GameData>.Instance.SubMember2List;
                            break;
                    }
                }
                else
                {
                    memberList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
                }
                break;
        }

        // ランダムにメンバーを決定
        var targetNum = UnityEngine.Random.Range(0, memberList.Count);
        var memberData = memberList[targetNum];

        return memberData;
    }

    // ラッキーポイントの補正値取得
    private float getStaffLuckCorrectValue()
    {
        // Sums the coach's and manager's skill LuckPoint, each shifted so that 100 is neutral. For
        // example, 120 and 90 give 0.2 + (-0.1) = 0.1. Both lookups turn the 1-based ids into list
        // indexes by subtracting one.
        float correctValue = 0;
        int luckPoint = 0;
        for (int i = 0; i < 2; i++)
        {
            switch (i)
            {
                case 0:
                    luckPoint = SingletonMonoBehaviour<DbData>.Instance.CoachSkillList[SingletonMonoBehaviour<DbData>.Instance.CoachList[SingletonMonoBehaviour<GameData>.Instance.Coach - 1].SkillId - 1].LuckPoint;
                    correctValue += (float)(luckPoint - 100) / 100;
                    break;
                case 1:
                    luckPoint = SingletonMonoBehaviour<DbData>.Instance.ManagerSkillList[SingletonMonoBehaviour<DbData>.Instance.ManagerList[SingletonMonoBehaviour<GameData>.Instance.Manager - 1].SkillId - 1].LuckPoint;
                    correctValue += (float)(luckPoint - 100) / 100;
                    break;
            }
        }

        return correctValue;
    }

    // ステータスを更新する
    private List<string> updateStatus(MemberData targetMember)
    {
        var returnStrList = new List<string>();

        // The DbData entity supplies the name, picture and base LuckPoint; the status changes are
        // made on the MemberData passed in.
        var memberEntity = SingletonMonoBehaviour<DbData>.Instance.getMember(targetMember.SerialId);
        memberPicturePath = memberEntity.PicturePath;

        // 1回あたりの補正値
        var correctValue = 60;

        // 良い方・悪い方判定のしきい値
        var okFlg = (int)(correctValue * ((memberEntity.LuckPoint / 100f) + getStaffLuckCorrectValue()));

        // 良い・悪いを取得
        int okOrNg;
        var rnd2 = UnityEngine.Random.Range(0, 100);
        if (rnd2 < okFlg)
        {
            okOrNg = 0;
        }
        else
        {
            okOrNg = 1;
        }

        // ランダムイベントリストのうち、良いか悪いかに該当するイベントに絞り込む
        var okOrNgEventList = new List<RandomEventEntity>();
        // Group 1 holds the good events and group 2 the bad ones.
        switch (okOrNg)
        {
            case 0: // 良い
                foreach (var eventItem in SingletonMonoBehaviour<DbData>.Instance.RandomEventList)
                {
                    if (eventItem.GroupId == 1)
                    {
                        okOrNgEventList.Add(eventItem);
                    }
                }
                break;
            case 1: // 悪い
                foreach (var eventItem in SingletonMonoBehaviour<DbData>.Instance.RandomEventList)
                {
                    if (eventItem.GroupId == 2)
                    {
                        okOrNgEventList.Add(eventItem);
                    }
                }
                break;
        }

        // 絞り込んだイベントリストからイベントを1つランダムに抽出
        var randomEvent = new RandomEventEntity();
        // Weighted pick: HappenPercentage values are summed in list order until the running total
        // passes rnd (0–999). With weights 300 and 500, rnd 250 picks the first event and 650 the
        // second. A roll of 900 picks neither, which leaves the default RandomEventEntity created
        // above.
        var rnd = UnityEngine.Random.Range(0, 1000);
        int total = 0;
        for (int i = 0; i < okOrNgEventList.Count; i++)
        {
            total += okOrNgEventList[i].HappenPercentage;
            if (rnd < total)
            {
                randomEvent = okOrNgEventList[i];
                break;
            }
        }

        // デバッグ処理
        if (SingletonMonoBehaviour<GameData>.Instance.Debug_RandomEvent)
        {
            // The debug id is 1-based and indexes the full random event list, bypassing the
            // good/bad draw.
            randomEvent = SingletonMonoBehaviour<DbData>.Instance.RandomEventList[SingletonMonoBehaviour<GameData>.Instance.Debug_RandomEventId - 1];
        }

        // シナリオをリストに詰める
        var scenario = randomEvent.Comment.Replace("{0}", memberEntity.Name);
        var scenarioArray = scenario.Split(new string[] { "\n\n" }, StringSplitOptions.None);
        foreach (var scenarioItem in scenarioArray)
        {
            returnStrList.Add(scenarioItem);
        }

        // ログインボーナス倍率を反映してポイントを獲得
        double loginBonusRateEvent = SingletonMonoBehaviour<GameData>.Instance.ElapsedDay < SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count ?
            SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<GameData>.Instance.ElapsedDay].BonusRateEvent :
            SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count - 1].BonusRateEvent;
        // Point × rate is truncated, so 15 × 1.5 = 22.5 gives 22.
        var getPoint = (int)(randomEvent.Point * loginBonusRateEvent);
        // The points line ends the pages, and the status lines below are appended to this last
        // page.
        returnStrList.Add(getPoint + "ポイント獲得。\r\n");
        SingletonMonoBehaviour<GameData>.Instance.Point += getPoint;
        // Members with Rot 2 receive the points but no status changes.
        if (targetMember.Rot == 2)
        {
            return returnStrList;
        }

        // 全ステータス変更
        var cnt = 0;
        // Walks the 13 StatusList slots in order. GetLimitStatusValue receives i cast to
        // StatusType, while IsCanLimitBreak receives the statusType chosen in the switch.
        for (int i = 0; i < 13; i++)
        {
            double before = 0;
            double after = 0;
            string title = string.Empty;
            MemberEntity.StatusType statusType = new MemberEntity.StatusType();
            bool isChangeLimitStatus = false;
            switch (i)
            {
                case 0: // ミート
                    before = targetMember.StatusList[0];
                    after = randomEvent.Meet;
                    title = "ミート";
                    statusType = MemberEntity.StatusType.Meet;
                    break;
                case 1: // パワー
                    before = targetMember.StatusList[1];
                    after = randomEvent.Power;
                    title = "パワー";
                    statusType = MemberEntity.StatusType.Power;
                    break;
                case 2: // 走力
                    before = targetMember.StatusList[2];
                    after = randomEvent.Run;
                    title = "走力";
                    statusType = MemberEntity.StatusType.Run;
                    break;
                case 3: // 肩力
                    before = targetMember.StatusList[3];
                    after = randomEvent.Throw;
                    title = "肩力";
                    statusType = MemberEntity.StatusType.Throw;
                    break;
                case 4: // 守備力
                    before = targetMember.StatusList[4];
                    after = randomEvent.Defensive;
                    title = "守備力";
                    statusType = MemberEntity.StatusType.Defense;
                    break;
                case 5: // 球速
                    before = targetMember.StatusList[5];
                    after = randomEvent.Speed;
                    title = "球速";
                    statusType = MemberEntity.StatusType.Speed;
                    break;
                case 6: // コントロール
                    before = targetMember.StatusList[6];
                    after = randomEvent.Control;
                    title = "コントロール";
                    statusType = MemberEntity.StatusType.Control;
                    break;
                case 7: // スタミナ
                    before = targetMember.StatusList[7];
                    after = randomEvent.Stamina;
                    title = "スタミナ";
                    statusType = MemberEntity.StatusType.Stamina;
                    break;
                case 8: // スライダー
                    before = targetMember.StatusList[8];
                    after = randomEvent.Slider;
                    title = "スライダー";
                    statusType = MemberEntity.StatusType.Slider;
                    break;
                case 9: // カーブ
                    before = targetMember.StatusList[9];
                    after = randomEvent.Curve;
                    title = "カーブ";
                    statusType = MemberEntity.StatusType.Curve;
                    break;
                case 10: // フォーク
                    before = targetMember.StatusList[10];
                    after = randomEvent.Fork;
                    title = "フォーク";
                    statusType = MemberEntity.StatusType.Fork;
                    break;
                case 11: // シンカー
                    before = targetMember.StatusList[11];
                    after = randomEvent.Sinker;
                    title = "シンカー";
                    statusType = MemberEntity.StatusType.Sinker;
                    break;
                case 12: // シュート
                    before = targetMember.StatusList[12];
                    after = randomEvent.Shoot;
                    title = "シュート";
                    statusType = MemberEntity.StatusType.Shoot;
                    break;
            }

            ///
            /// 変動が起こる場合
            ///

            double limitPoint = 0;

            // 変動値が0でない場合
            if (after != 0)
            {
                // 変動値が+方向
                if (0 < after)
                {
                    // Argument 1 asks for the upper limit; a status already at or above it is
                    // skipped with no line and no change.
                    limitPoint = targetMember.GetLimitStatusValue((MemberEntity.StatusType)i, 1);

                    // 限界突破ボーダーを超えている場合は次のステータスへ
                    if (limitPoint <= before)
                    {
                        continue;
                    }

                    // 限界突破ボーダー超過なし
                    if (Math.Round(before + after, 1) < limitPoint)
                    {
                        // A new empty page starts after every eight status lines, so the points
                        // page holds up to eight status lines and each later page up to eight
                        // more.
                        if (cnt != 0 && cnt % 8 == 0)
                        {
                            returnStrList.Add(String.Empty);
                        }
                        returnStrList[returnStrList.Count - 1] += "<color=#0000FF>" + memberEntity.Name + "の" + title + "が" + after + "上がった。</color>\r\n";
                        cnt++;
                    }
                    // 限界突破ボーダー超過あり
                    else
                    {
                        if (cnt != 0 && cnt % 8 == 0)
                        {
                            returnStrList.Add(String.Empty);
                        }

                        // The rise is cut to the remaining room: before 48.5, after 3 and limit 50
                        // report and apply 1.5, and the status is marked as having hit its limit.
                        var newAfter = Math.Round(limitPoint - before, 1);
                        returnStrList[returnStrList.Count - 1] += "<color=#0000FF>" + memberEntity.Name + "の" + title + "が" + string.Format("{0:0.#}", newAfter) + "上がった。</color>\r\n";

                        // 値を上書き
                        after = newAfter;
                        isChangeLimitStatus = true;
                        cnt++;
                    }
                }
                // 変動値が-方向
                else
                {
                    // Argument 0 asks for the lower limit; a status at or below it is skipped.
                    limitPoint = targetMember.GetLimitStatusValue((MemberEntity.StatusType)i, 0);

                    // 限界突破ボーダーを超えている場合は次のステータスへ
                    if (before <= limitPoint)
                    {
                        continue;
                    }

                    // 限界突破ボーダー超過なし
                    if (limitPoint <= Math.Round(before + after, 1))
                    {
                        if (cnt != 0 && cnt % 8 == 0)
                        {
                            returnStrList.Add(String.Empty);
                        }
                        returnStrList[returnStrList.Count - 1] += "<color=#FF0000>" + memberEntity.Name + "の" + title + "が" + Math.Abs(after) + "下がった。</color>\r\n";
                        cnt++;
                    }
                    // 限界突破ボーダー超過あり
                    else
                    {
                        if (cnt != 0 && cnt % 8 == 0)
                        {
                            returnStrList.Add(String.Empty);
                        }

                        // The fall is cut so the value lands on the lower limit: before 11.2,
                        // after -3 and limit 10 apply -1.2. isChangeLimitStatus stays false, so a
                        // lower clamp queues no limit break.
                        var newAfter = Math.Round(before - limitPoint, 1);
                        returnStrList[returnStrList.Count - 1] += "<color=#FF0000>" + memberEntity.Name + "の" + title + "が" + string.Format("{0:0.#}", newAfter) + "下がった。</color>\r\n";

                        // 値を上書き
                        after = newAfter * -1;
                        cnt++;
                    }
                }

                // ステータスを更新
                switch (i)
                {
                    case 0: // ミート
                        targetMember.StatusList[0] = Math.Round(targetMember.StatusList[0] + after, 1);
                        break;
                    case 1: // パワー
                        targetMember.StatusList[1] = Math.Round(targetMember.StatusList[1] + after, 1);
                        break;
                    case 2: // 走力
                        targetMember.StatusList[2] = Math.Round(targetMember.StatusList[2] + after, 1);
                        break;
                    case 3: // 肩力
                        targetMember.StatusList[3] = Math.Round(targetMember.StatusList[3] + after, 1);
                        break;
                    case 4: // 守備力
                        targetMember.StatusList[4] = Math.Round(targetMember.StatusList[4] + after, 1);
                        break;
                    case 5: // 球速
                        targetMember.StatusList[5] = Math.Round(targetMember.StatusList[5] + after, 1);
                        break;
                    case 6: // コントロール
                        targetMember.StatusList[6] = Math.Round(targetMember.StatusList[6] + after, 1);
                        break;
                    case 7: // スタミナ
                        targetMember.StatusList[7] = Math.Round(targetMember.StatusList[7] + after, 1);
                        break;
                    case 8: // スライダー
                        targetMember.StatusList[8] = Math.Round(targetMember.StatusList[8] + after, 1);
                        break;
                    case 9: // カーブ
                        targetMember.StatusList[9] = Math.Round(targetMember.StatusList[9] + after, 1);
                        break;
                    case 10: // フォーク
                        targetMember.StatusList[10] = Math.Round(targetMember.StatusList[10] + after, 1);
                        break;
                    case 11: // シンカー
                        targetMember.StatusList[11] = Math.Round(targetMember.StatusList[11] + after, 1);
                        break;
                    case 12: // シュート
                        targetMember.StatusList[12] = Math.Round(targetMember.StatusList[12] + after, 1);
                        break;
                }

                // 限界突破可能であることを保持
                if (isChangeLimitStatus && targetMember.IsCanLimitBreak(statusType))
                {
                    SingletonMonoBehaviour<GameData>.Instance.LimitBreakMemberSerialIdList.Add(memberEntity.SerialId);
                    SingletonMonoBehaviour<GameData>.Instance.LimitBreakMemberStatusTypeList.Add(statusType);
                }
            }
        }

        return returnStrList;
    }

    /// <summary>
    /// Returns null until RandomEventStart has run.
    /// </summary>
    public string GetMemeberPicturePath()
    {
        return memberPicturePath;
    }
}
