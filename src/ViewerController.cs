/*
 * Animates a crowd member. Each viewer picks a random clip from a list chosen by sitting or
 * standing and by whether its material name marks a woman. It repeats at random 3 to 15 second
 * intervals after a first wait under one second. Clips start through a coroutine that waits one
 * second and then cross-fades over half a second, and any game event from the GameManager makes
 * the viewer play a standing cheer.
 */
using UnityEngine;
using System.Collections;

public class ViewerController : MonoBehaviour
{
    public enum Strategy
    {
        cheersit_01,
        cheersit_02,
        cheersit_03,
        cheerstand_01,
        cheerstand_02,
        cheerstand_03,
        cheerstand_04,
        cheerstand_05,
        watchsit_01,
        watchsit_02,
        watchsit_03,
        watchstand_01,
        watchstand_02,
        watchstand_03,
        watchstand_04,
        watchstand_05
    }

    private static Strategy[] womanSit = {
        Strategy.cheersit_01,
        Strategy.watchsit_01, 
        Strategy.cheerstand_01, 
        Strategy.watchstand_01
    };

    private static Strategy[] womanStand = {
        Strategy.cheerstand_01, 
        Strategy.watchstand_01
    };

    private static Strategy[] manSit = {
        Strategy.cheersit_01,
        Strategy.cheersit_02,
        Strategy.cheersit_03,
        Strategy.watchsit_01,
        Strategy.watchsit_02,
        Strategy.watchsit_03,
    };

    /// <summary>
    /// cheerstand_04 and cheerstand_05 appear twice among the ten entries, so each is picked with
    /// chance 2/10 against 1/10 for the others.
    /// </summary>
    private static Strategy[] manStand = {
        Strategy.cheerstand_01,
        Strategy.cheerstand_02,
        Strategy.cheerstand_03,
        Strategy.cheerstand_04,
        Strategy.cheerstand_05,
        Strategy.watchstand_01,
        Strategy.watchstand_02,
        Strategy.watchstand_03,
        Strategy.cheerstand_04,
        Strategy.cheerstand_05,
    };

    public bool sit = true;
    private float animationTime = 5f;
    private float lastAnimation;
    private string name;
    private bool first = true;

    public static void DoAction(GameObject gameObject, Strategy strategy, float fadeLength)
    {
        try
        {
            // The clip is looked up by the enum member's name (format "f"). Any failure, such as a
            // missing clip, is caught and ignored.
            gameObject.animation.CrossFade(gameObject.animation.GetClip(strategy.ToString("f")).name, fadeLength);
        }
        catch (System.Exception ex)
        {
        }
    }

    void Awake()
    {
        GameManager gameManager = GameManager.GetInstance();
        if (gameManager != null)
        {
            gameManager.onGameEvent += OnGameEvent;
        }
        RandomTime();
    }

    void Update()
    {
        if (first)
        {
            // On the first frame the wait is replaced by 0 to 1 seconds. lastAnimation starts at
            // 0, so a wait of 0.4, for example, makes the first animation play once Time.time
            // passes 0.4.
            animationTime = UnityEngine.Random.Range(0f, 1f);
            first = false;
        }
        if (Time.time - lastAnimation > animationTime)
        {
            lastAnimation = Time.time;
            RandomAnimation();
            RandomTime();
            first = false;
        }
    }

    public void RandomAnimation()
    {
        if (sit && Man())
        {
            // Starting the coroutine by name runs the IEnumerator DoAction overload. Random.Range
            // with ints excludes the upper bound, so the index stays inside the array.
            StartCoroutine("DoAction", manSit[UnityEngine.Random.Range(0, manSit.Length)]);
        }
        else if (!sit && Man())
        {
            StartCoroutine("DoAction", manStand[UnityEngine.Random.Range(0, manStand.Length)]);
        }
        else if (sit && !Man())
        {
            StartCoroutine("DoAction", womanSit[UnityEngine.Random.Range(0, womanSit.Length)]);
        }
        else if (!sit && !Man())
        {
            StartCoroutine("DoAction", womanStand[UnityEngine.Random.Range(0, womanStand.Length)]);
        }
    }

    public void RandomTime()
    {
        animationTime = UnityEngine.Random.Range(3f, 15f);
    }

    public void OnGameEvent(GameEvent.GameEventType gameEvent)
    {
        StartCoroutine("DoAction", Strategy.cheerstand_01);
    }

    public IEnumerator DoAction(Strategy strategy)
    {
        yield return new WaitForSeconds(1f);
        DoAction(gameObject, strategy, 0.5f);
    }

    public class ViewerInfo
    {
    }

    public bool Man()
    {
        if (name == null)
        {
            // The material name is read once and cached; any name without "woman" counts as a man.
            name = gameObject.renderer.material.name;
        }
        return !name.Contains("woman");
    }
}
