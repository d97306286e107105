/*
 * Skill handler active for the span of a round. StartEvent accepts a RoundStart game event and
 * StopEvent a RoundOver one. StartSkill lowers the boxer's getup coefficient to 1 minus the
 * skill's A value, and StopSkill resets it to 1. Any exception in these steps is logged and
 * swallowed, and the event checks then return false.
 */
namespace Jalrinor.Boxing.Skills
{
    public class Skill_10 : SkillHandler
    {
        public override bool StartEvent(object eventInfo)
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

        public override bool StopEvent(object eventInfo)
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

        public override void StartSkill(object eventInfo)
        {
            try
            {
                base.StartSkill(eventInfo);
                // The base start runs first; for example, A = 0.25 gives getupCoef 0.75.
                boxerController.BoxerInfo.getupCoef = 1 - skill.A;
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
                // Resets to exactly 1 rather than adding A back, so any other change made to
                // getupCoef during the round is also discarded.
                boxerController.BoxerInfo.getupCoef = 1;
            }
            catch (System.Exception ex)
            {
                Dev.Log.E(ex);
            }
        }
    }
}
