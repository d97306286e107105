/*
 * Skill handler active between rounds: StartEvent accepts a RoundOver game event and StopEvent a
 * RoundStart one. StartSkill sets the boxer's health recovery coefficient to 1 plus the skill's A
 * value. StopSkill takes A back off only when the coefficient still matches that value. Exceptions
 * are logged and swallowed, with the event checks returning false.
 */
namespace Jalrinor.Boxing.Skills
{
    public class Skill_9 : SkillHandler
    {
        public override bool StartEvent(object eventInfo)
        {
            try
            {
                if (eventInfo is GameEvent)
                {
                    GameEvent gameEvent = (GameEvent)eventInfo;
                    if(gameEvent.eventType == GameEvent.GameEventType.RoundOver)
                        return true;
                }
            }
            catch (System.Exception ex)
            {
                Dev.Log.E(ex);
            }

            return false;
        }

        public override bool StopEvent(object eventInfo)
        {
            try
            {
                if (eventInfo is GameEvent)
                {
                    GameEvent gameEvent = (GameEvent)eventInfo;
                    if(gameEvent.eventType == GameEvent.GameEventType.RoundStart)
                        return true;
                }
            }
            catch (System.Exception ex)
            {
                Dev.Log.E(ex);
            }
            return false;
        }

        public override void StartSkill(object eventInfo)
        {
            try
            {
                base.StartSkill(eventInfo);
                // Overwrites whatever value was there; for example, A = 0.3 sets healthRecoverCoef
                // to 1.3.
                boxerController.BoxerInfo.healthRecoverCoef = 1 + skill.A;
            }
            catch (System.Exception ex)
            {
                Dev.Log.E(ex);
            }
        }

        public override void StopSkill(object eventInfo)
        {
            try
            {
                base.StopSkill(eventInfo);
                // A is subtracted only if MathHelper.Equal, given the tolerance argument 0.01,
                // matches the coefficient to 1 + A. For example, 1.3 drops back to 1.0, while a
                // value something else has changed is left alone.
                if(Maths.MathHelper.Equal(boxerController.BoxerInfo.healthRecoverCoef, 1 + skill.A, 0.01f))
                    boxerController.BoxerInfo.healthRecoverCoef -= skill.A;
            }
            catch (System.Exception ex)
            {
                Dev.Log.E(ex);
            }
        }
    }
}
