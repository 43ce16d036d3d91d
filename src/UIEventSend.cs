using UnityEngine;

/// <summary>
/// Put on a button: a click is passed to uiController, or to the nearest UIController above the
/// button when none is set, in both the name and the GameObject form.
/// </summary>
public class UIEventSend : MonoBehaviour
{
    public UIController uiController;

    void OnClick()
    {
        UIController controller = uiController ? uiController : transform.GetComponentInParent<UIController>();
        if (controller)
        {
            controller.OnUIEvent(gameObject.name, EUIEvent.OnClick);
            controller.OnUIEvent(gameObject, EUIEvent.OnClick);
        }
    }
}
