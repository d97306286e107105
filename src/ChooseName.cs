/*
 * Opens the on-screen keyboard with the name label's text and starts a coroutine on the commander
 * that keeps copying typed text into the label; the command completes at once.
 */
using UnityEngine;
using System.Collections;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.Cs;
using Jalrinor.UI;
using Jalrinor.Events;
using Jalrinor.Excel;

public class ChooseName : BoxingCommand
{
    private TouchScreenKeyboard nameKey;
    private UILabel nameText;
    
    public ChooseName() { }

    public override void Execute(Commander commander, System.Object obj)
    {
        nameText = goPool.FindComponent<UILabel>("name10");
        string text = nameText.text;
        nameKey = TouchScreenKeyboard.Open(text, TouchScreenKeyboardType.NamePhonePad);
        
        commander.StartCoroutine(UpdateName());
        OnExecuteEnd(commander, obj);
    }

    IEnumerator UpdateName() {
        // Polls every 0.1 seconds until the label is gone or inactive; empty keyboard text leaves
        // the label unchanged.
        while(nameText != null && nameText.gameObject.active) {
            if(nameKey != null && nameText != null && !string.IsNullOrEmpty(nameKey.text)) {

                // Example: a 25-character entry is cut to its first 20 characters before
                // StringUtils.Name formats it.
                if(nameKey.text.Length >= 20) { //cut long names
                    nameText.text = StringUtils.Name(nameKey.text.Substring(0, 20));
                }
                else {
                    nameText.text = StringUtils.Name(nameKey.text);
                }
            }
            yield return new WaitForSeconds(0.1f);
        }
    }
}
