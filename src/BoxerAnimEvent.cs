/*
 * An event carrying the strategy whose animation should be played.
 */
using UnityEngine;
using Jalrinor.Events;

public class BoxerAnimEvent : IEvent {
	
	public BoxerUtils.Strategy strategy;

}
