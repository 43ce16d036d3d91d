using UnityEngine;

public enum EBtnType
{
    OK,
    Cancel,
}

/// <summary>
/// A window: shown and hidden by activating its GameObject; answers the tips and confirm boxes it
/// opens.
/// </summary>
public class UIWindow : UIController
{
    public virtual void Show()
    {
        gameObject.SetActive(true);
    }

    public virtual void Hide()
    {
        gameObject.SetActive(false);
    }

    public virtual void OnMessageBox(int index, EBtnType btnType)
    {
    }

    public virtual void OnCheckMessageTips(int type, bool bCheck, EBtnType btnType)
    {
    }
}
