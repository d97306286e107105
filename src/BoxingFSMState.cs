using UnityEngine;
using Boxing.Utils;
using Jalrinor.FSM;

/// <summary>
/// Shared base class for the boxing match FSM states.
/// </summary>
public abstract class BoxingFSMState : AbsFSMState
{
    protected BoxingFSMState() : base() { }
}
