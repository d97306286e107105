/*
 * Defines four rage punch variants behind one abstract handler. DoRagePunch hands the handler's
 * own RageEffect to the subclass's RagePunch, which plays the attacker's hit strategy through
 * BoxerController.RagePunch with that effect as its callback. When the boxers are in range and the
 * opponent's last strategy is not a block, it also plays the matching hited strategy on the
 * opponent and a camera animation. The effects scale with the record's A value: stun the opponent,
 * set stamina, or restore health, while RagePunch_1 has none.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using System;
namespace Jalrinor.Boxing.RagePunchs
{
    public abstract class RagePunchHandler
    {
        /// <summary>
        /// Must be set, along with boxerController, before DoRagePunch; the effects read its A
        /// field as their strength.
        /// </summary>
        public RagePunch ragePunch;
        public BoxerController boxerController;
        public abstract void RagePunch(Action rageEffect);
        public abstract void RageEffect();
        /// <summary>
        /// Binds the subclass's effect to its punch, so subclasses only implement the two abstract
        /// members.
        /// </summary>
        public virtual void DoRagePunch()
        {
            this.RagePunch(RageEffect);
        }
    }

    public class RagePunch_1 : RagePunchHandler
    {
        public override void RagePunch(Action rageEffect)
        {
            boxerController.RagePunch(rageEffect, BoxerUtils.Strategy.ragepunch01_hit);
            // The attacker's hit animation and effect callback are started either way; only the
            // opponent's reaction and the camera shot depend on range and on not blocking.
            if (BoxerDistance.GetInstance().IsDistanceOk() && !BoxerUtils.IsBlock(boxerController.opponent.lastStrategy))
            {
                boxerController.Opponent.RagePunchHited(null, BoxerUtils.Strategy.ragepunch01_hited);
                CameraAnimtion.GetInstance().StartCameraAnim("ragepunch_01");
            }
        }

        public override void RageEffect()
        {
            
        }
    }
    public class RagePunch_2 : RagePunchHandler
    {
        public override void RagePunch(Action rageEffect)
        {
            boxerController.RagePunch(rageEffect, BoxerUtils.Strategy.ragepunch02_hit);
            if (BoxerDistance.GetInstance().IsDistanceOk() && !BoxerUtils.IsBlock(boxerController.opponent.lastStrategy))
            {
                boxerController.Opponent.RagePunchHited(null, BoxerUtils.Strategy.ragepunch02_hited);
                CameraAnimtion.GetInstance().StartCameraAnim("ragepunch_02");
            }
        }

        public override void RageEffect()
        {
            // A resistanceCoef of 9999 or more, or a disabled opponent, makes this effect do
            // nothing.
            if (boxerController.Opponent.BoxerInfo.resistanceCoef < 9999f && boxerController.Opponent.IsEnable)
            {
                boxerController.Opponent.Dizzness(ragePunch.A);
            }
        }
    }
    public class RagePunch_3 : RagePunchHandler
    {
        public override void RagePunch(Action rageEffect)
        {
            boxerController.RagePunch(rageEffect, BoxerUtils.Strategy.ragepunch03_hit);
            if (BoxerDistance.GetInstance().IsDistanceOk() && !BoxerUtils.IsBlock(boxerController.opponent.lastStrategy))
            {
                boxerController.Opponent.RagePunchHited(null, BoxerUtils.Strategy.ragepunch03_hited);
                CameraAnimtion.GetInstance().StartCameraAnim("ragepunch_03");
            }
        }

        public override void RageEffect()
        {
            // Assigns rather than adds: stamina becomes A whatever its current value.
            boxerController.BoxerInfo.StaminaPercent = ragePunch.A;
        }
    }
    public class RagePunch_4 : RagePunchHandler
    {
        public override void RagePunch(Action rageEffect)
        {
            boxerController.RagePunch(rageEffect, BoxerUtils.Strategy.ragepunch04_hit);
            if (BoxerDistance.GetInstance().IsDistanceOk() && !BoxerUtils.IsBlock(boxerController.opponent.lastStrategy))
            {
                boxerController.Opponent.RagePunchHited(null, BoxerUtils.Strategy.ragepunch04_hited);
                CameraAnimtion.GetInstance().StartCameraAnim("ragepunch_04_test");
            }
        }

        public override void RageEffect()
        {
            // Heals A times maximum Health; e.g. Health 200 and A 0.25 add 50. Any upper limit
            // depends on the CurrentHealth setter.
            boxerController.BoxerInfo.CurrentHealth += boxerController.BoxerInfo.Health * ragePunch.A;
        }
    }
}
