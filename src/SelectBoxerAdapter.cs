/*
 * Shows a boxer's five stats next to an opponent's, plus the boxer's name, stat text and nation
 * flag. Each stat goes into one of two labels: the normal label when the boxer matches or beats
 * the opponent, the low label when it falls below. Setting info or opponent only raises the
 * changed flag. The per-frame Update redraws once and clears the flag, so several assignments in
 * one frame cost a single redraw.
 */
using Jalrinor.Events;
using Jalrinor.Res;
using Jalrinor.Excel.Json;
using UnityEngine;

public class SelectBoxerAdapter : MonoBehaviour
{

    BoxerInfo boxerInfo;
    BoxerInfo opponentInfo;

    public UILabel powerLabel;
    public UILabel resistanceLabel;
    public UILabel speedLabel;
    public UILabel staminaLabel;
    public UILabel healthLabel;

    public UILabel powerLabelLow;
    public UILabel resistanceLabelLow;
    public UILabel speedLabelLow;
    public UILabel staminaLabelLow;
    public UILabel healthLabelLow;

    public UILabel nameLabel;
    public UILabel koLabel;

    public UISprite nation;

    /// <summary>
    /// Starts true so the first Update handles whatever was assigned before it.
    /// </summary>
    public bool changed = true;

    public BoxerInfo info
    {
        set
        {
            boxerInfo = value;
            changed = true;
        }
        get
        {
            return boxerInfo;
        }
    }

    public BoxerInfo opponent
    {
        set
        {
            opponentInfo = value;
            changed = true;
        }
        get
        {
            return opponentInfo;
        }
    }

    void Update()
    {
        if (changed)
        {
            // If either boxer is missing, nothing is drawn, but the flag below is still cleared. A
            // later assignment of info or opponent is then needed to trigger a redraw.
            if (boxerInfo != null && opponentInfo != null)
            {
                // A stat pair is drawn only when both of its labels are assigned, so a layout can
                // leave out any stat.
                if (powerLabel != null && powerLabelLow != null)
                {
                    // Ties count as high. With power 50 against 50, the value goes in powerLabel
                    // and powerLabelLow is blanked. With 40 against 50, 40 goes in powerLabelLow
                    // instead.
                    if (boxerInfo.Power >= opponentInfo.Power)
                    {
                        powerLabel.text = boxerInfo.Power.ToString();
                        powerLabelLow.text = string.Empty;
                    }
                    else
                    {
                        powerLabelLow.text = boxerInfo.Power.ToString();
                        powerLabel.text = string.Empty;
                    }
                }

                if (resistanceLabel != null && resistanceLabelLow != null)
                {
                    if (boxerInfo.Resistance >= opponentInfo.Resistance)
                    {
                        resistanceLabel.text = boxerInfo.Resistance.ToString();
                        resistanceLabelLow.text = string.Empty;
                    }
                    else
                    {
                        resistanceLabelLow.text = boxerInfo.Resistance.ToString();
                        resistanceLabel.text = string.Empty;
                    }
                }

                if (speedLabel != null && speedLabelLow != null)
                {
                    if (boxerInfo.Speed >= opponentInfo.Speed)
                    {
                        speedLabel.text = boxerInfo.Speed.ToString();
                        speedLabelLow.text = string.Empty;
                    }
                    else
                    {
                        speedLabelLow.text = boxerInfo.Speed.ToString();
                        speedLabel.text = string.Empty;
                    }
                }

                if (staminaLabel != null && staminaLabelLow != null)
                {
                    if (boxerInfo.Stamina >= opponentInfo.Stamina)
                    {
                        staminaLabel.text = boxerInfo.Stamina.ToString();
                        staminaLabelLow.text = string.Empty;
                    }
                    else
                    {
                        staminaLabelLow.text = boxerInfo.Stamina.ToString();
                        staminaLabel.text = string.Empty;
                    }
                }

                if (healthLabel != null && healthLabelLow != null)
                {
                    // The comparison uses Health, while the text shown is HealthWithoutCoef.
                    if (boxerInfo.Health >= opponentInfo.Health)
                    {
                        healthLabel.text = boxerInfo.HealthWithoutCoef.ToString();
                        healthLabelLow.text = string.Empty;
                    }
                    else
                    {
                        healthLabelLow.text = boxerInfo.HealthWithoutCoef.ToString();
                        healthLabel.text = string.Empty;
                    }
                }


                if (nameLabel != null)
                {
                    nameLabel.text = boxerInfo.Name;
                }
                if (koLabel != null)
                {
                    koLabel.text = boxerInfo.Stat;
                }
                if (nation != null)
                {
                    nation.spriteName = boxerInfo.Nation;
                }
            }
            // Cleared in every case, so later frames skip all label work until one of the two
            // properties is set again.
            changed = false;
        }
    }
}
