/*
 * Serializable boxer record whose Equals treats two Player objects as equal when their UIDs are
 * equal.
 */
using System;
using Jalrinor.Excel.Json;

[Serializable]
public class Player : Boxer
{
    public Player()
    {
    }
    public override bool Equals(object obj)
    {
        if (obj != null && obj is Player)
        {
            return this.UID.Equals(((Player)obj).UID);
        }
        return false;
    }
}
