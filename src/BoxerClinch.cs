/*
 * Runs a clinch between two boxers as a scene singleton driven by posted events. A Start event
 * plays hug animations, turns off control and movement, freezes physics on high system level and
 * moves the clincher to face the other boxer. A stop, from a ClinchEvent or a ClinchSuccess or
 * ClinchFailed GameEvent, heals the pusher, pushes the other boxer back and restores the stored
 * pair one second later. RoundOver restores physics and movement at once. While a clinch runs,
 * Update replays hold animations once per second.
 */
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Events;
using Jalrinor.Components;

public class BoxerClinch : MonoBehaviour {
	
	/// <summary>
	/// the clincher who has the initiative
	/// </summary>
	public BoxerController clincher;
	
	/// <summary>
	/// the clinched boxer who has nothing to do but suffer from being clinched by the clincher
	/// </summary>
	public BoxerController clinched;
	
	public bool guide = false;
	
	/// <summary>
	/// Set by StartClinch and cleared by StopClinch and RoundOver. Update loops the hold animations
	/// only while this is true and both boxers are stored.
	/// </summary>
	public bool started = false;
	
	/// <summary>
	/// Local offset from the clinched boxer, rotated by its rotation in StartClinch. It places the
	/// clincher 0.452 along the clinched boxer's forward axis.
	/// </summary>
	public static Vector3 CLINCH_OFFSET = new Vector3(0f, 0f, 0.452f);
	
	/// <summary>
	/// Local offset from the pusher where StopClinch moves the pushed boxer: 0.192 along its x axis
	/// and 1.228 along its forward axis.
	/// </summary>
	public static Vector3 PUSH_OFFSET = new Vector3(0.192f, 0f, 1.228f);
	
	/// <summary>
	/// Set in Awake. GetInstance returns null before any Awake runs.
	/// </summary>
	private static BoxerClinch sBoxerClinch;
	
	/// <summary>
	/// Time.time of the last hold replay. It is not reset when a new clinch starts, so the first
	/// hold plays as soon as one second has passed since the previous one.
	/// </summary>
	float lastTime = 0;

    public enum ClinchEventType
    {
        Start, Stop
    }

    public class ClinchEvent : IEvent
    {
        public BoxerController source, target;
        public ClinchEventType eventType;

        /// <summary>
        /// Builds the event and posts it through EventManager. OnClinch receives it only after
        /// Start has registered.
        /// </summary>
        public static void Post(BoxerController source, BoxerController target, ClinchEventType eventType)
        {
            ClinchEvent eventData = new ClinchEvent();
            
            eventData.source = source;
            eventData.target = target;
            eventData.eventType = eventType;

            EventManager.GetInstance().Post<ClinchEvent>(eventData);
        }
    }
	
	public static BoxerClinch GetInstance()
	{
		return sBoxerClinch;
	}
	
	void Awake()
	{
		sBoxerClinch = this;
	}
	
	// Use this for initialization
	void Start ()
    {
        // The same handlers are removed in OnDestroy. Events posted before Start runs are not
        // received.
        EventManager.GetInstance().Register<ClinchEvent>(OnClinch);
        EventManager.GetInstance().Register<GameEvent>(OnGameEvent);
	}
	
	void OnDestroy()
	{
        EventManager.GetInstance().Unregister<ClinchEvent>(OnClinch);
        EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
	}
	
	void OnGameEvent(GameEvent gameEvent)
	{
		switch(gameEvent.eventType)
		{
		case GameEvent.GameEventType.ClinchSuccess:
			// ClinchSuccess makes player1 the pusher and ClinchFailed makes player2 the pusher.
			// Both boxers are looked up by pool name, not taken from the stored pair.
			StopClinch(GameObjectPool.GetInstance().FindComponent<BoxerController>("player1"), GameObjectPool.GetInstance().FindComponent<BoxerController>("player2"));			
			break;
		case GameEvent.GameEventType.ClinchFailed:
			StopClinch(GameObjectPool.GetInstance().FindComponent<BoxerController>("player2"), GameObjectPool.GetInstance().FindComponent<BoxerController>("player1"));
			break;
		case GameEvent.GameEventType.RoundOver:
			RoundOver(clinched, clincher);
			break;
		}
	}
	
	void OnClinch(ClinchEvent clinchEvent)
	{
		switch(clinchEvent.eventType)
		{
			case ClinchEventType.Start:
			{
				StartClinch(clinchEvent.source, clinchEvent.target);
			}
			break;
			case ClinchEventType.Stop:
			{
				StopClinch(clinchEvent.source, clinchEvent.target);
			}
			break;
		}
	}
	
	void StartClinch (BoxerController clincher, BoxerController clinched)
	{
		// The pair is stored so the delayed restore, RoundOver and Update can reach it later.
		this.started = true;
		this.clincher = clincher;
		this.clinched = clinched;
		
		BoxerAnimationHelper.DoAction(clincher.gameObject, BoxerUtils.Strategy.clinch_hug);
		BoxerAnimationHelper.DoAction(clinched.gameObject, BoxerUtils.Strategy.clinch_hugged);
		
		// Only on high system level: rigidbodies become kinematic, animation stops driving physics
		// and capsule colliders are disabled. StopClinch and RoundOver reverse these same three
		// settings.
		if(SysInfoManager.SysLevelHigh)
		{
			ComponentHelper.SetPropertyInChildren<Rigidbody>(clincher.gameObject, "isKinematic", true);
			ComponentHelper.SetPropertyInChildren<Rigidbody>(clinched.gameObject, "isKinematic", true);
			ComponentHelper.SetPropertyInChildren<Animation>(clincher.gameObject, "animatePhysics", false);
			ComponentHelper.SetPropertyInChildren<Animation>(clinched.gameObject, "animatePhysics", false); 		
			ComponentHelper.SetPropertyInChildren<CapsuleCollider>(clincher.gameObject, "enabled", false);
			ComponentHelper.SetPropertyInChildren<CapsuleCollider>(clinched.gameObject, "enabled", false);  		
		}
		
		clincher.IsEnable = false;
		clinched.IsEnable = false;
		clincher.GetComponent<BoxerMovement>().isEnable = false;
		clinched.GetComponent<BoxerMovement>().isEnable = false;
		
		// Yaw plus 180 makes the two boxers face each other. Example: a clinched boxer at the
		// origin with yaw 0 gives position (0, 0, 0.452) and yaw 180.
		Vector3 position = clinched.transform.position + clinched.transform.rotation * CLINCH_OFFSET;
		Vector3 rotation = clinched.transform.eulerAngles;
		rotation.y += 180;
		
		AnimationMover mover = clincher.GetComponent<AnimationMover>();
		
		mover.Move(clincher.gameObject, position, clincher.animation.GetClip(BoxerUtils.Strategy.clinch_hug.ToString()));
		mover.Rotate(clincher.gameObject, Quaternion.Euler(rotation), clincher.animation.GetClip(BoxerUtils.Strategy.clinch_hug.ToString()));
	}
	
	void StopClinch (BoxerController pusher, BoxerController pushed)
	{
		this.started = false;
		// Heals the pusher by Health × ClinchHPRatio × ClinchDecay^clinchCount. For example,
		// Health 100, ratio 0.1, decay 0.5 and clinchCount 2 add 2.5. clinchCount is not changed
		// here.
		pusher.BoxerInfo.CurrentHealth += pusher.BoxerInfo.Health * GlobalHelper.ClinchHPRatio *  Mathf.Pow(GlobalHelper.ClinchDecay,pusher.BoxerInfo.clinchCount);
		
		AnimationMover mover = pushed.GetComponent<AnimationMover>();
		
		mover.Move(pushed.gameObject, pusher.gameObject.transform.position + pusher.gameObject.transform.rotation * PUSH_OFFSET, pushed.animation.GetClip(BoxerUtils.Strategy.clinch_pushedback.ToString()));

		BoxerAnimationHelper.DoAction(pusher.gameObject, BoxerUtils.Strategy.clinch_push);
		BoxerAnimationHelper.DoAction(pushed.gameObject, BoxerUtils.Strategy.clinch_pushedback);
				
		// The restore waits one second while the push animations play. It uses the stored clincher
		// and clinched, not the pusher and pushed parameters, and it does nothing if RoundOver has
		// already cleared them.
		Handler.GetInstance().HandleDelay((Handler.Message message) =>
		{
			if(clincher != null && clinched != null)
			{    
			
				if(SysInfoManager.SysLevelHigh)
				{
					ComponentHelper.SetPropertyInChildren<Rigidbody>(clincher.gameObject, "isKinematic", false);
					ComponentHelper.SetPropertyInChildren<Rigidbody>(clinched.gameObject, "isKinematic", false); 
					ComponentHelper.SetPropertyInChildren<Animation>(clincher.gameObject, "animatePhysics", true);
					ComponentHelper.SetPropertyInChildren<Animation>(clinched.gameObject, "animatePhysics", true); 		
					ComponentHelper.SetPropertyInChildren<CapsuleCollider>(clincher.gameObject, "enabled", true);
                    ComponentHelper.SetPropertyInChildren<CapsuleCollider>(clinched.gameObject, "enabled", true);  		
				}
				
				clincher.IsEnable = true;
				clinched.IsEnable = true;
				clincher.GetComponent<BoxerMovement>().isEnable = true;
				clinched.GetComponent<BoxerMovement>().isEnable = true;
				
			    // Clearing the pair ends Update's hold loop and makes a later RoundOver skip its
			    // restore.
			    clincher = null;
				clinched = null;
			}
		}, 1f);
	}
	
	void RoundOver (BoxerController pusher, BoxerController pushed)
	{
		this.started = false;
		
		// Unlike StopClinch, this restores at once and sets both boxers to idle_stand. The
		// controllers' IsEnable is not touched here.
		if(clincher != null && clinched != null)
		{
		    if(SysInfoManager.SysLevelHigh)
			{
				ComponentHelper.SetPropertyInChildren<Rigidbody>(clincher.gameObject, "isKinematic", false);
				ComponentHelper.SetPropertyInChildren<Rigidbody>(clinched.gameObject, "isKinematic", false); 
				ComponentHelper.SetPropertyInChildren<Animation>(clincher.gameObject, "animatePhysics", true);
				ComponentHelper.SetPropertyInChildren<Animation>(clinched.gameObject, "animatePhysics", true); 		
				ComponentHelper.SetPropertyInChildren<CapsuleCollider>(clincher.gameObject, "enabled", true);
				ComponentHelper.SetPropertyInChildren<CapsuleCollider>(clinched.gameObject, "enabled", true);  		
			}
			
			BoxerAnimationHelper.DoAction(clincher.gameObject, BoxerUtils.Strategy.idle_stand);
			BoxerAnimationHelper.DoAction(clinched.gameObject, BoxerUtils.Strategy.idle_stand);
			
			clincher.GetComponent<BoxerMovement>().isEnable = true;
			clinched.GetComponent<BoxerMovement>().isEnable = true;
			
			clincher = null;
			clinched = null;
		}
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(clincher != null && clinched != null && started)
		{
		    float t = Time.time;
		    // Replays clinch_hold and clinch_pinioned at most once per second, measured with
		    // Time.time.
		    if(t - lastTime >= 1f)
		    {
			    lastTime = t;
			    BoxerAnimationHelper.DoAction(clincher.gameObject, BoxerUtils.Strategy.clinch_hold);
			    BoxerAnimationHelper.DoAction(clinched.gameObject, BoxerUtils.Strategy.clinch_pinioned);
		    }
		}
	}
}
