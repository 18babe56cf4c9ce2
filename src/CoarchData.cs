/*
 * Holds a serial id, copied from a coach entity or set directly.
 */
using System;
using MiniJSON;

public class CoarchData : Object
{
    public CoarchData()
    {
    }

    public CoarchData(CoachEntity coach)
    {
        SerialId = coach.SerialId;
    }

    public int SerialId { get; set; }
}
