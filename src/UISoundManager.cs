/*
 * Plays click sounds for UI presses. Awake subscribes OnPressed to the global UI action handler,
 * and Start fetches the shared SoundManager, whose own preference checks decide whether anything
 * is heard. OnPressed picks the effect from the pressed object's name, on press-down only.
 */
using UnityEngine;
using Jalrinor.Sounds;
using Jalrinor.UI;

public class UISoundManager : UIHandler
{
    public GameObject mainCamera;

    public AbsSoundManager soundManager;

    private Vector3 offset = new Vector3(0, 0, 1);

    protected override void Awake()
    {
        base.Awake();
        UIActionHandler.GetInstance().onPressed += OnPressed;
    }

    // Use this for initialization
    void Start()
    {
        soundManager = SoundManager.GetInstance();
    }

    // Update is called once per frame
    void Update()
    {
    }

    protected void OnPressed(GameObject go, bool pressed)
    {
        if (pressed)
        {
            // Matching is by exact game object name. Fight buttons get their own sound, dodge and
            // lock buttons stay silent, and the arrow buttons play a switch sound. The continent
            // arrow variants queue a button sound followed by the switch sound, the locked rage
            // punch gives a lock sound, and every other name falls back to the plain button sound.
            switch (go.name)
            {
                case "fight01":
                case "fight02":
                    this.soundManager.PlayEffect("fx_btn_fight");
                    break;
                case "dodge01":
                case "inv_dodge02":
                    break;
                case "arrows01":
                case "arrows01_career":
                case "arrows01_help":
                case "arrows01r":
                case "arrows02":
                case "arrows02_career":
                case "arrows02_help":
                case "arrows02r":
                case "inv_arrows03":
                case "inv_arrows03_career":
                case "inv_arrows03_help":
                case "inv_arrows03r":
                case "inv_arrows04":
                case "inv_arrows04_career":
                case "inv_arrows04_help":
                case "inv_arrows04r":
                case "arrows05":
                case "arrows06":
                case "inv_arrows07":
                case "inv_arrows08":
                    this.soundManager.PlayEffect("fx_switch");
                    break;

                case "arrows2continent":
                case "inv_arrows3continent":
                case "arrows2continenti":
                case "inv_arrows3continenti":
                case "arrows2":
                case "inv_arrows3":
                case "arrows2i":
                case "inv_arrows3i":
                    this.soundManager.PlayEffectQueue("fx_button", "fx_switch");
                    break;

                case "ragepunch02_lock":
                    this.soundManager.PlayEffect("fx_locked");
                    break;
                // Listed only to keep these buttons out of the default case, so they make no
                // sound.
                case "locked":
                case "lock01":
                case "lock02":
                    break;

                default:
                    this.soundManager.PlayEffect("fx_button");
                    break;
            }
        }
    }

    protected override bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent)
    {
        // Handles no UI actions itself and returns false for every one.
        return false;
    }
}
