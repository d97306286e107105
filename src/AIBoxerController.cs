/*
 * Controls a computer-run boxer. On start it finds its behavior tree and links the tree's input
 * object back to itself. When the opponent prepares a move, it records that move and its time for
 * the tree to react to.
 */
using UnityEngine;
using Jalrinor.Ai.BehaviorTree;
using Jalrinor.Components;

public class AIBoxerController : BoxerController 
{
	AIBoxerBehaviorTree aiBoxerBehaviorTree;
	
	public override void Start()
	{
		base.Start();
		aiBoxerBehaviorTree = aiBoxerBehaviorTree.Get<AIBoxerBehaviorTree>(gameObject);
		aiBoxerBehaviorTree.AiBoxerInput.boxerController = this;
	}
	
	void Update()
	{
		UpdateInfo();
	}

	public override void Clinch()
	{
		base.Clinch();
		GameEvent.Post(GameEvent.GameEventType.OpponentClinch);
	}
	
	public override void OnBoxerEvent (BoxerEvent boxerEvent)
	{
		base.OnBoxerEvent(boxerEvent);
		
		// Only the opponent's moves at their prepare stage are recorded. The time stamp is what
		// AIBoxerInput.IsNewStrategy compares against its 0.3 s window.
		if (boxerEvent.aggressor != this && boxerEvent.state == BoxerEvent.State.PREPARE)
		{
			aiBoxerBehaviorTree.AiBoxerInput.handled =false;
			aiBoxerBehaviorTree.AiBoxerInput.currentStrategy = boxerEvent.strategy;
			aiBoxerBehaviorTree.AiBoxerInput.currentTime = Time.time;
		}
	}
}
