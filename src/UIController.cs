using UnityEngine;

public enum EUIEvent
{
    OnClick,
}

/// <summary>
/// Receives the clicks of the buttons beneath it, sent by their UIEventSend.
/// </summary>
public class UIController : MonoBehaviour
{
    public virtual void OnUIEvent(string name, EUIEvent uiEvent)
    {
    }

    public virtual void OnUIEvent(GameObject obj, EUIEvent uiEvent)
    {
    }
}
