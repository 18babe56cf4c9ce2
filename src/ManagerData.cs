/*
 * Plain data holding a manager's serial id, copied from a ManagerEntity.
 */
using System.Xml.Serialization;
using UnityEngine;

public class ManagerData
{
    /// <summary>
    /// Leaves SerialId at zero.
    /// </summary>
    public ManagerData()
    {

    }

    public ManagerData(ManagerEntity manager)
    {
        SerialId = manager.SerialId;
    }

    // Manager id
    public int SerialId { get; set; }
}
