/*
 * Picks a rarity tier by rolling against percentage weights taken from a lottery table row. The
 * row is chosen by the scout type together with today's campaign in GameData.
 */
using UnityEngine;

using System;

public class DecideRare{

    public enum ScoutType
    {
        Ticket = 0,
        Payment = 1,
        FirstMember = 2,
        Scout = 3
    }

    public enum Rare
    {
        N = 0,
        R = 1,
        SR = 2,
        SSR = 3,
        UR = 4
    }

    public DecideRare()
    {
        
    }

    /// <summary>
    /// Returns the tier whose cumulative range contains the roll; N, R, SR and SSR act as
    /// percentages, and any roll beyond their sum goes to UR.
    /// </summary>
    public Rare GetRare(ScoutType scoutType)
    {
        LotteryEntity lotteryEntity;

        switch (scoutType)
        {
            case ScoutType.Ticket:
                // Campaign ids are 1-based, so id 1 reads LotteryList[0].
                lotteryEntity = SingletonMonoBehaviour<DbData>.Instance.LotteryList[SingletonMonoBehaviour<GameData>.Instance.TodayCampaign.TicketId - 1];
                break;
            case ScoutType.Payment:
                lotteryEntity = SingletonMonoBehaviour<DbData>.Instance.LotteryList[SingletonMonoBehaviour<GameData>.Instance.TodayCampaign.PaymentId - 1];
                break;
            case ScoutType.FirstMember:
                lotteryEntity = SingletonMonoBehaviour<DbData>.Instance.LotteryList[SingletonMonoBehaviour<GameData>.Instance.TodayCampaign.FirstMemberId - 1];
                break;
            // Scout, and any other value, uses ScoutId.
            default:
                lotteryEntity = SingletonMonoBehaviour<DbData>.Instance.LotteryList[SingletonMonoBehaviour<GameData>.Instance.TodayCampaign.ScoutId - 1];
                break;
        }

        // Integer Range excludes its upper bound, so the roll is 0 to 99.
        int decideRare = UnityEngine.Random.Range(0, 100);
        // For example, with N=60, R=30, SR=8 and SSR=2, a roll of 95 fails 95<60 and 95<90 but
        // passes 95<98, giving SR.
        if (decideRare < lotteryEntity.N)
        {
            return Rare.N;
        }
        else if (decideRare < lotteryEntity.N + lotteryEntity.R)
        {
            return Rare.R;
        }
        else if (decideRare < lotteryEntity.N + lotteryEntity.R + lotteryEntity.SR)
        {
            return Rare.SR;
        }
        else if (decideRare < lotteryEntity.N + lotteryEntity.R + lotteryEntity.SR + lotteryEntity.SSR)
        {
            return Rare.SSR;
        }

        // This is reached only when the roll is at least N+R+SR+SSR; if those add up to 100 or
        // more, UR never results.
        return Rare.UR;
    }

}
