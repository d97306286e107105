/*
 * Common abstract base that every boxing match state derives from.
 */
using UnityEngine;
using Jalrinor.FSM;

public abstract class BoxingFSMState : AbsFSMState
{
    protected BoxingFSMState() : base() { }
}
