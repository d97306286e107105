/*
 * Turns game events and collision events into camera-side commands. Start registers both handlers
 * with the event manager and OnDestroy unregisters them, so the handlers stop once the object is
 * destroyed.
 */
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Events;

public class CameraController : MonoBehaviour
{
	/// <summary>
	/// Controls the blood overlay and the head-hit reaction for hits on Player1; BeingAttacked
	/// still runs when this is false.
	/// </summary>
	public bool shake = true;

	// Use this for initialization
	void Start()
	{
		EventManager.GetInstance().Register<GameEvent>(OnGameEvent);
		EventManager.GetInstance().Register<CollisionTrigger.CollisionEvent>(OnCollisionEvent);
	}

	void OnDestroy()
	{
		EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
		EventManager.GetInstance().Unregister<CollisionTrigger.CollisionEvent>(OnCollisionEvent);
	}

	private void OnGameEvent(GameEvent gameEvent)
	{
		// PlayerBlockBroken and any event type not listed here produce no command.
		switch (gameEvent.eventType)
		{
			case GameEvent.GameEventType.PlayerBlockBroken:
				break;
			case GameEvent.GameEventType.PlayerBlock:
				SingletonScript<Commander>.GetInstance().Execute(new PlayerBlock());
				break;
			case GameEvent.GameEventType.PlayerNormal:
				SingletonScript<Commander>.GetInstance().Execute(new PlayerNormal());
				break;
			case GameEvent.GameEventType.PlayerRagePunch:
				SingletonScript<Commander>.GetInstance().Execute(new PlayerRagePunch());
				break;
		}
	}

	private void OnCollisionEvent(CollisionTrigger.CollisionEvent collisionEvent)
	{
		// Time is set back to normal on every collision, before any other step.
		GameEvent.Post(GameEvent.GameEventType.TimeNormal);
		if (LayerHelper.IsLayer(collisionEvent.gameObject, "Player1"))
		{
			var boxerController = GameObjectPool.GetInstance().FindComponent<BoxerController>("player1");
			// Hits on a player whose last strategy was a block produce no blood and no head
			// reaction.
			if (!BoxerUtils.IsBlock(boxerController.lastStrategy) && shake)
			{
				// Random.value lies in [0, 1], so the blood queue runs on roughly 40% of
				// qualifying hits; it fades in first and then fades out.
				if (Random.value > 0.6f)
				{
					SingletonScript<Commander>.GetInstance().ExecuteCommandQueue(
						new BloodFadeIn(true),
						new BloodFadeIn(false)
						);
				}

				// About half of the qualifying hits on the bone named "Bip001 Head" also trigger
				// PlayerBeingAttacked.
				if (Random.value > 0.5f && collisionEvent.gameObject.name.Equals("Bip001 Head"))
				{
					SingletonScript<Commander>.GetInstance().Execute(new PlayerBeingAttacked());
				}
			}
		}
		else if (LayerHelper.IsLayer(collisionEvent.gameObject, "Player2"))
		{
		}
		// Runs on every collision, whichever layer was hit.
		SingletonScript<Commander>.GetInstance().Execute(new BeingAttacked());
	}


}
