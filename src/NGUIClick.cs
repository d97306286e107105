/*
 * Click relay built on NGUI's UIEventListener: a click runs the inherited action, then raises
 * onClick with the stored obj. Presses are forwarded to the shared UIActionHandler.
 */
using UnityEngine;
using Jalrinor.UI;

public class NGUIClick : UIEvent {
	
    public delegate void OnClick(GameObject go, object obj);
    public event OnClick onClick;

    public object obj;

    void Awake()
    {
        UIEventListener.Get(this.gameObject).onClick += this.ButtonClick;
        UIEventListener.Get(this.gameObject).onPress += this.ButtonPressed;
    }

    void ButtonClick(GameObject button)
    {
        DoAction();
        if (onClick != null)
        {
            onClick(this.gameObject, obj);
        }
    }

    void ButtonPressed(GameObject button, bool state)
    {
        UIActionHandler.GetInstance().HandlePressed(button, state);
    }
    
    /// <summary>
    /// Drops every onClick subscriber at once.
    /// </summary>
    public void ClearListener() {
        onClick = null;
    }


}
