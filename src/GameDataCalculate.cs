/*
 * Computes team strength ratings from members' StatusList values. Each power method deep-copies
 * its input lists and can first scale statuses by batting-order aptitude (looked up through
 * DbData) and by position aptitude (read from the member's own statuses). It then reduces the
 * copies to one number, using CalclatePower for the three fielding-based ratings or
 * CalculatePower2 for pitching. CalculateTeamPower applies the scaling once, then averages the
 * four ratings. The per-member ratings and the aptitude multiplier table can also be used on their
 * own.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public static class GameDataCalculate
{
    /// <summary>
    /// チームの戦闘力の種類
    /// </summary>
    public enum TeamType
    {
        /// <summary>
        /// 自分のチーム
        /// </summary>
        MyTeam = 0,
        /// <summary>マイチーム (TeamPowerController.DisplayTeamPower の 1)</summary>
        MyTeamCombi = 1,
        /// <summary>
        /// 敵のチーム
        /// </summary>
        EnemyTeam = 2
    }

    /// <summary>
    /// チームの戦闘力の計算
    /// </summary>
    /// <param name="fielderList">先発収集選手リスト</param>
    /// <param name="pitcherList">先発投手リスト</param>
    /// <param name="subList">スタメン控え選手リスト</param>
    /// <param name="teamType">自分か敵かの種類</param>
    /// <param name="calcAptitude">打順と守備適正を計算するかどうか</param>
    /// <returns></returns>
    public static double CalculateTeamPower(List<MemberData> fielderList, List<MemberData> pitcherList, List<MemberData> subList, TeamType teamType, bool calcAptitude)
    {
        // The deep copies let the aptitude scaling write into StatusList without changing the
        // caller's members.
        List<MemberData> fielderListCopy = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(fielderList);
        List<MemberData> pitcherListCopy = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(pitcherList);
        List<MemberData> subListCopy = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(subList);

        // Batting-order scaling changes statuses 0 to 2, and position scaling changes statuses 3
        // and 4, so the order of the two calls does not affect the result.
        if (calcAptitude == true)
        {
            //打順計算
            fielderListCopy = GameDataCalculate.CalculateBattingOrder(fielderListCopy, teamType);
            //ポジション計算
            fielderListCopy = GameDataCalculate.CalculatePosition(fielderListCopy, teamType);
        }

        // The copies are already scaled, so passing false stops each rating method from applying
        // the aptitude multipliers a second time.
        double knockPower = GetKnockPower(fielderListCopy, subListCopy, teamType, false);
        double mobilityPower = GetMobilityPower(fielderListCopy, subListCopy, teamType, false);
        double defencePower = GetDefencePower(fielderListCopy, subListCopy, teamType, false);
        double pitchingPower = GetPitcherPower(fielderListCopy, pitcherListCopy, teamType, false);

        // Averages the four ratings to zero decimals; for example, 400, 380, 406 and 730 sum to
        // 1916 and give 479.
        return GameDataCalculate.FloorToDouble((knockPower + mobilityPower + defencePower + pitchingPower) / 4, 0);
    }

    /// <summary>
    /// 総合戦力の計算
    /// </summary>
    /// <param name="fielderList">先発野手リスト</param>
    /// <param name="subList">スタメン控え野手リスト</param>
    /// <param name="teamType">自分か敵かの種類</param>
    /// <param name="calcAptitude">打順と守備適正を計算するかどうか</param>
    /// <returns>総合戦力</returns>
    public static double GetKnockPower(List<MemberData> fielderList, List<MemberData> subList, TeamType teamType, bool calcAptitude)
    {
        List<MemberData> fielderListCopy = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(fielderList);
        List<MemberData> subListCopy = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(subList);

        // Applies the same optional scaling to fresh copies, so calling this with true on already
        // scaled lists would scale them twice.
        if (calcAptitude)
        {
            //打順計算
            fielderListCopy = CalculateBattingOrder(fielderListCopy, teamType);
            //ポジション計算
            fielderListCopy = CalculatePosition(fielderListCopy, teamType);
        }

        // Type 0 combines status 0 with status 1 weighted 3, then divides by 4.
        return CalclatePower(0, fielderListCopy, subListCopy);
    }

    /// <summary>
    /// 走攻守戦力の計算
    /// </summary>
    /// <param name="fielderList">先発野手リスト</param>
    /// <param name="subList">スタメン控え野手リスト</param>
    /// <param name="teamType">自分か敵かの種類</param>
    /// <param name="calcAptitude">打順と守備適正を計算するかどうか</param>
    /// <returns>走攻守戦力</returns>
    public static double GetMobilityPower(List<MemberData> fielderList, List<MemberData> subList, TeamType teamType, bool calcAptitude)
    {
        List<MemberData> fielderListCopy = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(fielderList);
        List<MemberData> subListCopy = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(subList);

        if (calcAptitude)
        {
            //打順計算
            fielderListCopy = CalculateBattingOrder(fielderListCopy, teamType);
            //ポジション計算
            fielderListCopy = CalculatePosition(fielderListCopy, teamType);
        }

        // Type 1 combines status 0 with status 2 weighted 5, then divides by 6.
        return CalclatePower(1, fielderListCopy, subListCopy);
    }

    /// <summary>
    /// 守備戦力の計算
    /// </summary>
    /// <param name="fielderList">先発野手リスト</param>
    /// <param name="subList">スタメン控え野手リスト</param>
    /// <param name="teamType">自分か敵かの種類</param>
    /// <param name="calcAptitude">打順と守備適正を計算するかどうか</param>
    /// <returns>守備戦力</returns>
    public static double GetDefencePower(List<MemberData> fielderList, List<MemberData> subList, TeamType teamType, bool calcAptitude)
    {
        List<MemberData> fielderListCopy = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(fielderList);
        List<MemberData> subListCopy = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(subList);

        if (calcAptitude)
        {
            //打順計算
            fielderListCopy = CalculateBattingOrder(fielderListCopy, teamType);
            //ポジション計算
            fielderListCopy = CalculatePosition(fielderListCopy, teamType);
        }

        // Type 2 combines status 3 with status 4 weighted 2, then divides by 3.
        return CalclatePower(2, fielderListCopy, subListCopy);
    }

    /// <summary>
    /// 投手戦力の計算
    /// </summary>
    /// <param name="fielderList">先発野手リスト</param>
    /// <param name="pitcherList">先発投手リスト</param>
    /// <param name="teamType">自分か敵かの種類</param>
    /// <param name="calcAptitude">打順と守備適正を計算するかどうか</param>
    /// <returns></returns>
    public static double GetPitcherPower(List<MemberData> fielderList, List<MemberData> pitcherList, TeamType teamType, bool calcAptitude)
    {
        List<MemberData> fielderListCopy = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(fielderList);
        List<MemberData> pitcherListCopy = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(pitcherList);

        if (calcAptitude)
        {
            //打順計算
            fielderListCopy = CalculateBattingOrder(fielderListCopy, teamType);
            //ポジション計算
            fielderListCopy = CalculatePosition(fielderListCopy, teamType);
        }

        // The fielders are passed so CalculatePower2 can take the first member at Position 0 as
        // the lead pitching entry.
        return CalculatePower2(fielderListCopy, pitcherListCopy);
    }

    /// <summary>
    /// 打順によって能力上昇
    /// </summary>
    /// <param name="fielderList"></param>
    /// <param name="teamType"></param>
    /// <returns></returns>
    public static List<MemberData> CalculateBattingOrder(List<MemberData> fielderList, TeamType teamType)
    {
        // Scales batting statuses by the member's group aptitude for its slot in the list. Slots 0
        // and 1 use TopGroup on statuses 0 and 2, slots 2 to 4 use MiddleGroup on statuses 0 and
        // 1, and slot 5 onward uses LastGroup on status 0. MyTeamCombi matches neither case, so it
        // leaves the list unchanged. The list is edited in place and the same instance is
        // returned.
        switch (teamType)
        {
            // Own members are looked up by SerialId through getMember.
            case TeamType.MyTeam:
                for (int i = 0; i < fielderList.Count; i++)
                {
                    // For example, a first-slot batter with status 0 of 60 and TopGroup 85 gets 60
                    // × 1.1 = 66.
                    if(i < 2)
                    {
                        //先頭選手
                        fielderList[i].StatusList[0] = CalculateAptitude(fielderList[i].StatusList[0], SingletonMonoBehaviour<DbData>.Instance.getMember(fielderList[i].SerialId).TopGroup);
                        fielderList[i].StatusList[2] = CalculateAptitude(fielderList[i].StatusList[2], SingletonMonoBehaviour<DbData>.Instance.getMember(fielderList[i].SerialId).TopGroup);
                    }
                    else if (2 <= i && i < 5)
                    {
                        //中間選手
                        fielderList[i].StatusList[0] = CalculateAptitude(fielderList[i].StatusList[0], SingletonMonoBehaviour<DbData>.Instance.getMember(fielderList[i].SerialId).MiddleGroup);
                        fielderList[i].StatusList[1] = CalculateAptitude(fielderList[i].StatusList[1], SingletonMonoBehaviour<DbData>.Instance.getMember(fielderList[i].SerialId).MiddleGroup);
                    }
                    else if (5 <= i)
                    {
                        //後半選手
                        fielderList[i].StatusList[0] = CalculateAptitude(fielderList[i].StatusList[0], SingletonMonoBehaviour<DbData>.Instance.getMember(fielderList[i].SerialId).LastGroup);
                    }
                }
                break;
            // Enemy members are looked up through getEnemy instead, so the SerialId must exist in
            // that table.
            case TeamType.EnemyTeam:
                for (int i = 0; i < fielderList.Count; i++)
                {
                    if (i < 2)
                    {
                        //先頭選手
                        fielderList[i].StatusList[0] = CalculateAptitude(fielderList[i].StatusList[0], SingletonMonoBehaviour<DbData>.Instance.getEnemy(fielderList[i].SerialId).TopGroup);
                        fielderList[i].StatusList[2] = CalculateAptitude(fielderList[i].StatusList[2], SingletonMonoBehaviour<DbData>.Instance.getEnemy(fielderList[i].SerialId).TopGroup);
                    }
                    else if (2 <= i && i < 5)
                    {
                        //中間選手
                        fielderList[i].StatusList[0] = CalculateAptitude(fielderList[i].StatusList[0], SingletonMonoBehaviour<DbData>.Instance.getEnemy(fielderList[i].SerialId).MiddleGroup);
                        fielderList[i].StatusList[1] = CalculateAptitude(fielderList[i].StatusList[1], SingletonMonoBehaviour<DbData>.Instance.getEnemy(fielderList[i].SerialId).MiddleGroup);
                    }
                    else if (5 <= i)
                    {
                        //後半選手
                        fielderList[i].StatusList[0] = CalculateAptitude(fielderList[i].StatusList[0], SingletonMonoBehaviour<DbData>.Instance.getEnemy(fielderList[i].SerialId).LastGroup);
                    }
                }
                break;
        }

        return fielderList;
    }

    /// <summary>
    /// Scales statuses 3 and 4 by an aptitude stored in the same member's StatusList, chosen by
    /// Position. Position 0 reads 13, 1 reads 15, 2 reads 16, 3 reads 17, 4 reads 14, 5 reads 18,
    /// and 6 to 8 share 19. Any other Position leaves the member unchanged; the list is edited in
    /// place and returned.
    /// </summary>
    public static List<MemberData> CalculatePosition(List<MemberData> fielderList, TeamType teamType)
    {
        for (int i = 0; i < fielderList.Count; i++)
        {
            switch (fielderList[i].Position)
            {
                case 0:
                    fielderList[i].StatusList[3] = CalculateAptitude(fielderList[i].StatusList[3], fielderList[i].StatusList[13]);
                    fielderList[i].StatusList[4] = CalculateAptitude(fielderList[i].StatusList[4], fielderList[i].StatusList[13]);
                    break;
                case 1:
                    fielderList[i].StatusList[3] = CalculateAptitude(fielderList[i].StatusList[3], fielderList[i].StatusList[15]);
                    fielderList[i].StatusList[4] = CalculateAptitude(fielderList[i].StatusList[4], fielderList[i].StatusList[15]);
                    break;
                case 2:
                    fielderList[i].StatusList[3] = CalculateAptitude(fielderList[i].StatusList[3], fielderList[i].StatusList[16]);
                    fielderList[i].StatusList[4] = CalculateAptitude(fielderList[i].StatusList[4], fielderList[i].StatusList[16]);
                    break;
                case 3:
                    fielderList[i].StatusList[3] = CalculateAptitude(fielderList[i].StatusList[3], fielderList[i].StatusList[17]);
                    fielderList[i].StatusList[4] = CalculateAptitude(fielderList[i].StatusList[4], fielderList[i].StatusList[17]);
                    break;
                case 4:
                    fielderList[i].StatusList[3] = CalculateAptitude(fielderList[i].StatusList[3], fielderList[i].StatusList[14]);
                    fielderList[i].StatusList[4] = CalculateAptitude(fielderList[i].StatusList[4], fielderList[i].StatusList[14]);
                    break;
                case 5:
                    fielderList[i].StatusList[3] = CalculateAptitude(fielderList[i].StatusList[3], fielderList[i].StatusList[18]);
                    fielderList[i].StatusList[4] = CalculateAptitude(fielderList[i].StatusList[4], fielderList[i].StatusList[18]);
                    break;
                case 6:
                case 7:
                case 8:
                    fielderList[i].StatusList[3] = CalculateAptitude(fielderList[i].StatusList[3], fielderList[i].StatusList[19]);
                    fielderList[i].StatusList[4] = CalculateAptitude(fielderList[i].StatusList[4], fielderList[i].StatusList[19]);
                    break;
            }
        }

        return fielderList;
    }

    /// <summary>
    /// 戦力の計算
    /// </summary>
    /// <param name="calcType"></param>
    /// <param name="fielderList"></param>
    /// <param name="subList"></param>
    /// <returns></returns>
    private static double CalclatePower(int calcType, List<MemberData> fielderList, List<MemberData> subList)
    {
        // spdSg weights the second summed status and subSg divides the total; calcType 0, 1 and 2
        // each set their own pair below.
        double spdSg = 0; //二つ目の計算項目の係数
        double subSg = 0; //割る数
        switch (calcType)
        {
            case 0: //総合戦力
                spdSg = 3;
                subSg = 4;
                break;
            case 1: //走攻守
                spdSg = 5;
                subSg = 6;
                break;
            case 2: //守備
                spdSg = 2;
                subSg = 3;
                break;
        }

        double power = 0;        //スタメン合計値(総合戦力除く控え投手の能力値)
        double fielderSg1 = 0;   //野手の計算項目の合計
        double fielderSg2 = 0;   //野手の計算項目の合計

        // Sums the two chosen statuses over all starters; each calcType uses the same status pair
        // here as for the bench below.
        for (int i = 0; i < fielderList.Count; i++)
        {
            switch (calcType)
            {
                case 0: //総合戦力
                    fielderSg1 = fielderSg1 + fielderList[i].StatusList[0];
                    fielderSg2 = fielderSg2 + fielderList[i].StatusList[1];
                    break;
                case 1: //走攻守
                    fielderSg1 = fielderSg1 + fielderList[i].StatusList[0];
                    fielderSg2 = fielderSg2 + fielderList[i].StatusList[2];
                    break;
                case 2: //守備
                    fielderSg1 = fielderSg1 + fielderList[i].StatusList[3];
                    fielderSg2 = fielderSg2 + fielderList[i].StatusList[4];
                    break;
            }
        }

        int fielderSubSg1 = 0;  //控え野手の計算項目の一つ目
        int fielderSubSg2 = 0;  //控え野手の計算項目の二つ目
        // Only records which two status indices the bench uses; these depend on calcType alone,
        // and they are read only when subList is not empty.
        for (int i = 0; i < subList.Count; i++)
        {
            switch (calcType)
            {
                case 0: //総合戦力
                    fielderSubSg1 = 0;
                    fielderSubSg2 = 1;
                    break;
                case 1: //走攻守
                    fielderSubSg1 = 0;
                    fielderSubSg2 = 2;
                    break;
                case 2: //守備
                    fielderSubSg1 = 3;
                    fielderSubSg2 = 4;
                    break;
            }
        }

        double subFielderSg1 = 0;  //控え野手の計算項目の最高値の乗算の一部
        double subFielderSg2 = 0;  //控え野手の計算項目の最高以外の値の乗算

        // With no bench members, both bench terms stay 0 and only the starters count.
        if (0 < subList.Count)
        {
            List<KeyValuePair<int, double>> subValue = new List<KeyValuePair<int, double>>(); //控え野手の戦力の最高値を算出するリスト

            // Each bench score is the first status plus the second status times spdSg, keyed by
            // list index so the best member can be found after sorting.
            for (int i = 0; i < subList.Count; i++)
            {
                //KeyValuePair内の「Key = subListのIndex」「Value = 戦力の値」
                subValue.Add(new KeyValuePair<int, double>(i, subList[i].StatusList[fielderSubSg1] + (subList[i].StatusList[fielderSubSg2] * spdSg)));
            }

            // Sorts scores in descending order by swapping whenever a later score is strictly
            // greater. Only the first entry is used afterwards, and among equal top scores the
            // lowest index ends up there.
            for (int i = 0; i < subValue.Count - 1; i++)
            {
                for (int j = i + 1; j < subValue.Count; j++)
                {
                    if (subValue[i].Value < subValue[j].Value)
                    {
                        //入れ替え
                        var tmp = new KeyValuePair<int, double>(subValue[i].Key, subValue[i].Value);
                        subValue[i] = subValue[j];
                        subValue[j] = tmp;
                    }
                }
            }

            //控え野手の計算項目の最高値の乗算の一部
            subFielderSg1 = subList[subValue[0].Key].StatusList[fielderSubSg1] + (subList[subValue[0].Key].StatusList[fielderSubSg2] * spdSg);

            //控え野手の計算項目の最高値以外の乗算(加算用)
            subFielderSg2 = 0;
            // Adds each other bench member's score once, matched by index, so a second member with
            // the same top score still counts here.
            for (int i = 0; i < subList.Count; i++)
            {
                if (i != subValue[0].Key)
                {
                    subFielderSg2 = subFielderSg2 + subList[i].StatusList[fielderSubSg1];
                    subFielderSg2 = subFielderSg2 + (subList[i].StatusList[fielderSubSg2] * spdSg);
                }
            }
        }

        //計算結果
        power = (fielderSg1 + (fielderSg2 * spdSg) + ((subFielderSg1 * 6) + subFielderSg2) / 10) / subSg;
        // power = (starter sum1 + spdSg × sum2 + (6 × best bench score + other bench scores) / 10)
        // / subSg, capped at 1000. For calcType 2 with nine starters at status 3 = 50 and status 4
        // = 40, and bench scores 70 and 60: (450 + 720 + (420 + 60) / 10) / 3 = 406.
        if (1000 < power)
        {
            power = 1000;
        }

        return power;
    }

    /// <summary>
    /// 投手計算を行う
    /// </summary>
    /// <param name="fielderList"></param>
    /// <param name="pitcherList"></param>
    /// <returns></returns>
    private static double CalculatePower2(List<MemberData> fielderList, List<MemberData> pitcherList)
    {
        double power = 0;        //スタメン合計値(総合戦力除く控え投手の能力値)

        // Builds the pitching order from at most one fielder, the first with Position 0, followed
        // by every listed pitcher in order.
        List<MemberData> tmpList = new List<MemberData>();
        foreach (MemberData obj in fielderList)
        {
            if (obj.Position == 0)
            {
                tmpList.Add(obj);
                // The break keeps any later Position 0 fielders out.
                break;
            }
        }

        List<MemberData> pitcherListCopy = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(pitcherList);

        foreach (MemberData obj in pitcherListCopy)
        {
            tmpList.Add(obj);
        }

        if (0 < tmpList.Count)
        {
            // Weights are 6 for the first entry, 2 for the second and 1 for each entry after that;
            // the sum is capped at 1000, not averaged. For example, per-member ratings 80, 70, 60
            // and 50 give 480 + 140 + 60 + 50 = 730. With no Position 0 fielder, the first pitcher
            // takes the weight of 6.
            power = power + (getPitcherTotalPower(tmpList[0]) * 6);
        }

        if (1 < tmpList.Count)
        {
            power = power + (getPitcherTotalPower(tmpList[1]) * 2);
        }

        for (int i = 2; i < tmpList.Count; i++)
        {
            power = power + getPitcherTotalPower(tmpList[i]);
        }

        if (1000 < power)
        {
            power = 1000;
        }

        return power;
    }

    /// <summary>
    /// 野手用総合戦力(野手1人あたりの戦力)
    /// </summary>
    /// <param name="member"></param>
    /// <returns></returns>
    public static double getFielderTotalPower(MemberData member)
    {
        double power = 0;
        // Statuses 0 and 1 count double and statuses 2 to 4 count once, so the divisor 7 is the
        // total weight; for example, 60, 70, 50, 40 and 30 give (260 + 120) / 7 ≈ 54.3.
        power = (((member.StatusList[0] + member.StatusList[1]) * 2) + member.StatusList[2] + member.StatusList[3] + member.StatusList[4]) / 7;
        //戦力が100を超えていたら、100に丸める
        if (100 < power)
        {
            power = 100;
        }
        return power;
    }

    /// <summary>
    /// 投手用総合戦力(投手1人あたりの戦力)
    /// </summary>
    /// <param name="member"></param>
    /// <returns></returns>
    public static double getPitcherTotalPower(MemberData member)
    {
        double power = 0;
        // Status 5 is converted by SpeedToSgValue first. The three doubled terms plus five single
        // ones give a divisor of 11, and the result is capped at 100.
        power = (((GameDataDisplay.SpeedToSgValue(member.StatusList[5]) + member.StatusList[6] + member.StatusList[7]) * 2) + member.StatusList[8] + member.StatusList[9] + member.StatusList[10] + member.StatusList[11] + member.StatusList[12]) / 11;
        //戦力が100を超えていたら、100に丸める
        if (100 < power)
        {
            power = 100;
        }

        return power;
    }

    /// <summary>
    /// 適正を含めた能力値にして得る
    /// </summary>
    /// <param name="status">能力値</param>
    /// <param name="aptitude">適正</param>
    /// <returns></returns>
    public static double CalculateAptitude(double status, double aptitude)
    {
        // Maps aptitude to a multiplier by band: below 20 gives 0.5, below 40 gives 0.6, below 50
        // gives 0.7, below 60 gives 0.8, below 70 gives 0.9, below 80 gives 1.0, below 100 gives
        // 1.1, and 100 or more gives 1.2. For example, status 50 with aptitude 45 gives 35.
        double returnValue = 0;
        if (aptitude < 20)
        {
            returnValue = 0.5;
        }
        else if (aptitude < 40)
        {
            returnValue = 0.6;
        }
        else if (aptitude < 50)
        {
            returnValue = 0.7;
        }
        else if (aptitude < 60)
        {
            returnValue = 0.8;
        }
        else if (aptitude < 70)
        {
            returnValue = 0.9;
        }
        else if (aptitude < 80)
        {
            returnValue = 1;
        }
        else if (aptitude < 100)
        {
            returnValue = 1.1;
        }
        else
        {
            returnValue = 1.2;
        }

        // The multiplier is applied to the raw status and the product is not capped here.
        return status * returnValue;
    }

    /// <summary>
    /// 小数の下の桁を切り捨てる
    /// </summary>
    /// <param name="num"></param>
    /// <param name="dn"></param>
    /// <returns></returns>
    public static double FloorToDouble(double num , int dn)
    {
        // Builds a format such as {0:f0} for dn = 0 and parses the text back. The fixed-point
        // format rounds rather than cuts digits, so 12.6 with dn 0 gives 13 and 12.4 gives 12.
        string tmp = "{0:f" + dn.ToString() + "}"; // 丸め桁数で文字列生成
        return double.Parse(string.Format(tmp, num));
    }
}
