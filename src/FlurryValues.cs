/*
 * Lazily created singleton object. The AopClass attribute names FlurryMessageHandler as the
 * message handler type of this context-bound object, and each property's AopFlurryClass attribute
 * gives the key tied to it.
 */
using UnityEngine;
using Jalrinor.Aop;
using Flurry;

[AopClass(MessageHandlerTypes = new System.Type[] { typeof(FlurryMessageHandler) })]
public class FlurryValues : System.ContextBoundObject
{
    #region Singleton
    private static FlurryValues sInstance;
    public static FlurryValues GetInstance()
    {
        if (sInstance == null)
        {
            sInstance = new FlurryValues();
        }
        return sInstance;
    }
    #endregion
    [AopFlurryClass(Key = "Achievement_Complete")]
    public Achievement_CompleteCls Achievement_Complete { get; set; }
    // Payload for the achievement key, holding the day number and achievement name passed in
    // together.
    public class Achievement_CompleteCls
    {
        public int day;
        public string name;
        public Achievement_CompleteCls(int day, string name)
        {
            this.day = day;
            this.name = name;
        }
    }
}
