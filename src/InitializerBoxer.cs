/*
 * Applies a boxer's stats to this object: it stores the info, passes it to the optional renderer
 * and scales each speed-up animation by the boxer's Speed. With defaultInfo set, Start loads the
 * player's info from BoxingSqlite through YxThreadHandler.Run and applies it in the result
 * callback; otherwise callers pass info in through Init.
 */
using UnityEngine;
using Jalrinor.Excel;
using Jalrinor.Cs;

public class InitializerBoxer : MonoBehaviour
{
    public BoxerInfo boxerInfo;
	public RenderBoxer renderBoxer;
    public bool defaultInfo = true;

    void Awake()
	{

	}
    // Use this for initialization
    void Start()
    {
        if (defaultInfo)
        {
            // Passing null rather than the serialized boxerInfo field forces the database lookup.
            Init(null);
        }
    }

    public void Init()
    {
        Init(boxerInfo);
    }
    public void Init(BoxerInfo boxerInfo)
    {
        if (boxerInfo == null)
        {
            SingletonScript<YxThreadHandler>.GetInstance().Run(()=> {
                return BoxingSqlite.GetInstance().GetPlayerInfo();
            }, (BoxerInfo result) => {
                this.boxerInfo = result;
                if (renderBoxer != null)
                {
                    renderBoxer.Set(this.boxerInfo);
                }
                SetSpeed(this.boxerInfo);

            });
        }
        else
        {
            this.boxerInfo = boxerInfo;
            if (renderBoxer!=null)
            {
                renderBoxer.Set(this.boxerInfo);
            }
            SetSpeed(this.boxerInfo);
        }
    }

    void SetSpeed(BoxerInfo boxerInfo)
    {
        BoxerUtils.Strategy[] strategies = BoxerUtils.sSpeedUpStrategies;
        for (int i = 0; i < strategies.Length; i++)
        {
            BoxerUtils.Strategy strategy = strategies[i];
            // Maps Speed from 0..MaxSpeed linearly onto YXSpeedMin..YXSpeedMax; e.g. with min 0.8,
            // max 1.2, MaxSpeed 100 and Speed 50 the ratio is 0.8 + 0.4 * 50 / 100 = 1.0. The
            // ratio does not depend on the loop index.
            float speedRatio = GlobalHelper.YXSpeedMin + (GlobalHelper.YXSpeedMax - GlobalHelper.YXSpeedMin) * boxerInfo.Speed / GlobalHelper.MaxSpeed;

            // The strategy's enum name, produced by the "f" format, serves as the animation name.
            AnimationUtils.SetSpeed(gameObject, strategy.ToString("f"), speedRatio);
        }
    }
}
