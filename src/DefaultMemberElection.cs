/*
 * Draws a random starting team from the member master data and writes it into the shared game
 * data. MemberDecision builds a pool of member ids minus campaign members not running today and
 * records those exclusions. RegularMemberDecision draws 17 members from the pool, gives each a
 * random grade, and splits them into 9 fielders, 3 pitchers and 5 subs. SetChoseMemberList then
 * stores every other eligible id as the cycle list, which is why it must run after the first two
 * steps.
 */
using System.Collections.Generic;
using UnityEngine;

public class DefaultMemberElection
{
    /// <summary>
    /// Filled by MemberDecision and read by SetChoseMemberList, so MemberDecision must run first,
    /// as StartMemberDecision ensures.
    /// </summary>
    List<int> removeCampaignMemberIdList;

    public void StartMemberDecision()
    {
        //メンバー決定
        List<int> memberMemberIdList = MemberDecision();

        //登板補欠となる選手を除いた選手を配置
        RegularMemberDecision(memberMemberIdList);

        //残りの選手はサブ登録へ
        SetChoseMemberList();

        //メンバーソート
        AutoSortMembers autoSortMembers = new AutoSortMembers();
        autoSortMembers.AutoSortStart(0);
    }

    /// <summary>
    /// メンバーIDリストを決定する
    /// </summary>
    private List<int> MemberDecision()
    {
        // Takes distinct member ids whose serial id is 1 to 1730 and whose unlock turn is 1 to 30,
        // ordered by id.
        string sql = "SELECT DISTINCT member_id FROM m_member WHERE serial_id BETWEEN 1 AND 1730";
        sql += " AND unlock_turn BETWEEN 1 AND 30 ORDER BY member_id";
        List<int> memberMemberIdList = DbData.Instance.getDistinctMemberId(sql);

        removeCampaignMemberIdList = new List<int>();
        foreach (CampaignMemberEntity camMember in DbData.Instance.CampaignMemberList)
        {
            // A campaign with no end day (null or 0) is removed only before it starts; with
            // ElapsedDay 4 today is day 5, so DayStart 6 is removed and DayStart 5 stays.
            if (!camMember.DayEnd.HasValue || camMember.DayEnd == 0)
            {
                if (camMember.DayStart > SingletonMonoBehaviour<GameData>.Instance.ElapsedDay + 1)
                {
                    removeCampaignMemberIdList.Add(camMember.MemberId);
                }
            }
            else
            {
                // A campaign with an end day stays eligible only while today's campaign day
                // (ElapsedDay + 1) lies within [DayStart, DayEnd], both ends inclusive.
                if (camMember.DayStart > SingletonMonoBehaviour<GameData>.Instance.ElapsedDay + 1
                    || camMember.DayEnd < SingletonMonoBehaviour<GameData>.Instance.ElapsedDay + 1)
                {
                	removeCampaignMemberIdList.Add(camMember.MemberId);
                }
            }
        }
        // The query returns distinct ids, so a single Remove clears each excluded id from the
        // pool.
        foreach (int removeId in removeCampaignMemberIdList)
        {
        	if (memberMemberIdList.Contains(removeId))
        	{
        		memberMemberIdList.Remove(removeId);
        	}
        }

        return memberMemberIdList;
    }

    /// <summary>
    /// 先発メンバーを選出し、補欠メンバーを決定する
    /// </summary>
    /// <param name="memberMemberIdList"></param>
    private void RegularMemberDecision(List<int> memberMemberIdList)
    {
        List<MemberEntity> regularMemberList = new List<MemberEntity>();

        int count = 0;
        // Draws until 17 members are accepted; a draw is rejected when the chosen rarity entry is
        // a star member or unlocks after turn 30, and is then retried with a new id and rarity.
        while (regularMemberList.Count < 17)
        {
            int index = UnityEngine.Random.Range(0, memberMemberIdList.Count);
            var rareMember = new List<MemberEntity>();
            for (int j = 0; j < 5; j++)
            {
                // Each member id owns five consecutive MemberList entries, one per rarity index,
                // starting at (id - 1) * 5; member id 3 reads entries 10 to 14.
                rareMember.Add(DbData.Instance.MemberList[((memberMemberIdList[index] - 1) * 5) + j]);
            }
            DecideRare rareClass = new DecideRare();
            DecideRare.Rare rare = rareClass.GetRare(DecideRare.ScoutType.FirstMember); //初期のレアリティ決定
            if (rareMember[(int)rare].StarMember == 0 && rareMember[(int)rare].UnlockTurn <= 30)
            {
                MemberEntity member = rareMember[(int)rare];
                regularMemberList.Add(member);
                // Removing an accepted id from the pool keeps a member id from entering the team
                // twice.
                memberMemberIdList.Remove(memberMemberIdList[index]);
            }
            count += 1;
        }

        // Eleven grade 1, three grade 2 and three grade 3 values give exactly 17 grades, one per
        // drawn member; each is removed once used, so these totals hold for every team.
        List<int> gradeList = new List<int>() { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 2, 2, 2, 3, 3, 3 };

        for (int i = 0; i < 3; i++)
        {
            List<MemberData> memberList = new List<MemberData>();
            int count2 = 0;
            switch (i)
            {
                case 0:
                    count2 = 9; //野手9人
                    break;
                case 1:
                    count2 = 3; //投手3人
                    break;
                case 2:
                    count2 = 5; //サブ5人
                    break;
                default:
                    break;
            }
            for (int j = 0; j < count2; j++)
            {
                // Member and grade are each picked at random and removed after use, so the 9 + 3 +
                // 5 = 17 draws empty both lists.
                int index = UnityEngine.Random.Range(0, regularMemberList.Count); //残りの選手の中からランダムで選択
                int gradeIndex = UnityEngine.Random.Range(0, gradeList.Count); //残りのグレードのリスト内でランダムで選択
                MyTeamEntity myMemberEntity = DbData.Instance.GetMyTeamMember(regularMemberList[index].SerialId);
                MemberData member;
                // When the player already has a stored team entry for this serial id, the member
                // is built from it instead of the master entry; the drawn grade is applied either
                // way.
                if (myMemberEntity != null)
                {
                    MemberEntity memberEntity = DbData.Instance.getMember(regularMemberList[index].SerialId);
                    Debug.Log("Use Registered Data. SerialId : " + memberEntity.SerialId + " , Name : " + memberEntity.Name);
                    member = new MemberData(myMemberEntity);
                    member.Grade = gradeList[gradeIndex]; //選択されたグレード値を代入
                }
                else
                {
                    member = new MemberData(regularMemberList[index], 0);
                    member.Grade = gradeList[gradeIndex]; //選択されたグレード値を代入
                }
                memberList.Add(member);
                regularMemberList.Remove(regularMemberList[index]);
                gradeList.Remove(gradeList[gradeIndex]);
            }
            switch (i)
            {
                case 0:
                    SingletonMonoBehaviour<GameData>.Instance.FielderList = memberList; //野手9人をゲームデータに代入
                    break;
                case 1:
                    SingletonMonoBehaviour<GameData>.Instance.PitcherList = memberList; //投手3人をゲームデータに代入
                    break;
                case 2:
                    SingletonMonoBehaviour<GameData>.Instance.SubMember1List = memberList; //サブ5人をゲームデータに代入
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// 残った全員分のリストを作成
    /// </summary>
    private void SetChoseMemberList()
    {
        // This query has no unlock-turn filter, so the cycle pool can hold members that the
        // starting draw could not pick.
        string sql = "SELECT DISTINCT member_id FROM m_member WHERE serial_id BETWEEN 1 AND 1730";
        sql += " ORDER BY member_id";
        List<int> memberMemberIdList = DbData.Instance.getDistinctMemberId(sql);

        foreach (int removeId in removeCampaignMemberIdList)
        {
        	if (memberMemberIdList.Contains(removeId))
        	{
        		memberMemberIdList.Remove(removeId);
        	}
        }

        // Removes the member ids of all 17 assigned members, so CycleMemberList holds each
        // remaining id that is neither in the team nor excluded by a campaign.
        for (int i = 0; i < 3; i++)
        {
            List<MemberData> memberList;
            switch (i)
            {
                case 0:
                    memberList = SingletonMonoBehaviour<GameData>.Instance.FielderList;
                    break;
                case 1:
                    memberList = SingletonMonoBehaviour<GameData>.Instance.PitcherList;
                    break;
                default:
                    memberList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
                    break;
            }
            foreach (MemberData member in memberList)
            {
                if (memberMemberIdList.Contains(SingletonMonoBehaviour<DbData>.Instance.getMember(member.SerialId).MemberId))
                {
                    memberMemberIdList.Remove(SingletonMonoBehaviour<DbData>.Instance.getMember(member.SerialId).MemberId);
                }
            }
        }
        SingletonMonoBehaviour<GameData>.Instance.CycleMemberList = memberMemberIdList;
    }
}
