/*
 * Turns a boxer to face its opponent each frame and turns movement requests into walk strategies
 * that a BoxerController must accept before anything moves. Update slerps toward the opponent and
 * requests a sideways walk when the remaining turn exceeds min degrees. Move picks a full or
 * short-step walk from the motion's size and local direction, and Idle ends a walk. All three go
 * through DoStrategy, which returns false when boxerController is missing or refuses the strategy.
 */
using UnityEngine;
using Jalrinor.Components;

public class BoxerMovement : MonoBehaviour {

    public GameObject opponent;
    protected CharacterController characterController;
	public BoxerController boxerController;
    /// <summary>
    /// Taken once in Start; its x and z components are copied onto each new rotation, so only the
    /// other two components follow the opponent.
    /// </summary>
    protected Quaternion rotationOrigin;
    protected Quaternion rotationCurrent;
    protected Quaternion rotationFrom;
    protected Quaternion rotationTo;

    public Transform selfTransform;
	public Transform opponentTransform;

    public bool isEnable = true;
    public float rotationSpeed = 5;       // 机器人转身速度
    /// <summary>
    /// Dead zone in degrees: Update requests no turning walk while the remaining turn is within
    /// plus or minus 5.
    /// </summary>
    protected float min = 5f;

    // Use this for initialization
    void Start () {        
        characterController = characterController.Get(this.gameObject);
        characterController.radius = 0;
        characterController.height = 0;
        selfTransform = transform;		
		if (opponent != null) {
			opponentTransform = opponent.transform;			
		}		
		rotationOrigin = selfTransform.rotation;
	}

	void Update()
	{
		if (isEnable && opponent)
		{
			rotationFrom = selfTransform.rotation;
			rotationTo = Quaternion.LookRotation(opponentTransform.position - selfTransform.position);			
			rotationCurrent = Quaternion.Slerp(rotationFrom, rotationTo, rotationSpeed * Time.deltaTime);
			rotationCurrent.x = rotationOrigin.x;
			rotationCurrent.z = rotationOrigin.z;
			selfTransform.rotation = rotationCurrent;		
			
			// The angle uses these flattened copies, taken before this frame's slerp, so it is the
			// turn that remained at the start of the frame; an opponent 30 degrees to the right
			// gives +30, which is above 5 and picks walk_right.
			rotationFrom.x = 0f;
			rotationFrom.z = 0f;
			rotationTo.x = 0f;
			rotationTo.z = 0f;									
			
			// Quaternion.Angle is never negative: the side of the turn gives the sign (negative to
			// the left).
			float angle = Quaternion.Angle(rotationFrom, rotationTo);
			if (Vector3.Cross(rotationFrom * Vector3.forward, rotationTo * Vector3.forward).y < 0)
			{
				angle = -angle;
			}
			if (angle > min)
			{
				DoStrategy(BoxerUtils.Strategy.walk_right);				
			} 
			else if (angle < -min)
			{
				DoStrategy(BoxerUtils.Strategy.walk_left);				
			} 
		}
	}

	/// <summary>
	/// Only a running walk is replaced with idle_normal; any other strategy is left as it is.
	/// </summary>
	public void Idle()
	{
		if (isEnable && BoxerUtils.IsWalk(boxerController.lastStrategy))
		{
			DoStrategy(BoxerUtils.Strategy.idle_normal);
		}
	}

    public void Move(Vector3 motion) {
        if (isEnable) {

			BoxerUtils.Strategy strategy = BoxerUtils.Strategy.idle_ready;
			Vector3 motionLocal = selfTransform.InverseTransformDirection(motion);
			// Compares with 90% of a full SHIRK_STEP for this frame, so smaller motions pick the
			// short-step variants. Local x is tested before y, so any forward or backward part
			// wins over a sideways one. Zero motion matches no branch and stays idle_ready.
			if (motion.magnitude >= 0.9f * BoxerDistance.SHIRK_STEP * Time.deltaTime)
            {
				if (motionLocal.x > 0)
				{
					//前移动
					strategy = BoxerUtils.Strategy.walk_front;
				}
				else if (motionLocal.x < 0)
				{
                    //后移动
					strategy = BoxerUtils.Strategy.walk_back;
				}
				else if (motionLocal.y > 0)
				{
                    //左移动
					strategy = BoxerUtils.Strategy.walk_right;
				}
				else if (motionLocal.y < 0)
				{
                    //右移动
					strategy = BoxerUtils.Strategy.walk_left;
				}
			}
            else
            {
				if (motionLocal.x > 0)
				{
					//前小碎移动
					strategy = BoxerUtils.Strategy.walk_front_steps;
				}
				else if (motionLocal.x < 0)
				{
                    //后小碎移动
					strategy = BoxerUtils.Strategy.walk_back_steps;
				}
				else if (motionLocal.y > 0)
				{
                    //左小碎移动
					strategy = BoxerUtils.Strategy.walk_right_steps;
				}
				else if (motionLocal.y < 0)
				{
                    //右小碎移动
					strategy = BoxerUtils.Strategy.walk_left_steps;
				}								
            }

			// The controller moves only when the strategy is accepted, so a refused walk also
			// drops this frame's motion.
			if (DoStrategy(strategy))
			{
				characterController.Move(motion);			
			}            
        }
    }

    private bool DoStrategy(BoxerUtils.Strategy strategy)
    {
        bool result = false;
        if (boxerController) {
            result = boxerController.CanDoStrategy(strategy);
            if (result)
            {
                boxerController.DoStrategy(strategy);
            }
        }
		return result;
    }
}
