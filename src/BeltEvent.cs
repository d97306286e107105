/*
 * Carries no data; posting it just tells listeners to read the belt again.
 */
using Jalrinor.Events;
using UnityEngine;

public class BeltEvent : IEvent
{
}
