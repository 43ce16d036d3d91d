using System.Collections;
using System.Collections.Generic;
using Assets.Script.AssetManage;
using com.game.proto;
using UnityEngine;

/// <summary>
/// Opens the shared popups (goods tips, tips, confirm box) under its own object, each from the
/// layout of the same name, and serves the character preview.
/// </summary>
public class UIManager : UnitySingleton<UIManager>
{
    public void ShowGoodsTips(GoodsData goods, ShowType type)
    {
        Transform tips = OpenPopup("UIGoodsTips").transform;
        tips.FindChild("icon").GetComponent<UISprite>().spriteName = goods.IconName;
        tips.FindChild("bg").GetComponent<UISprite>().spriteName = UnitySingleton<GoodsManager>.Instance.GetLevelIconName(goods.Quality);
    }

    public void ShowTip(int type, string text)
    {
        OpenPopup("UITip").transform.FindChild("Label").GetComponent<UILabel>().text = text;
    }

    /// <summary>
    /// A tip shows the text. Otherwise a confirm box opens whose OK and Cancel call
    /// window.OnMessageBox(index, ...).
    /// </summary>
    public void CreateTip(bool isTip, int index, string text, UIWindow window = null)
    {
        if (isTip)
        {
            ShowTip(index, text);
            return;
        }
        OpenPopup("UIMessageBox").GetComponent<UIMessageBox>().Open(index, text, window);
    }

    public void ShowFashionMod(int modelId)
    {
        UIFashion fashion = Object.FindObjectOfType<UIFashion>();
        if (fashion)
        {
            fashion.ShowFashionModel(modelId);
        }
    }

    /// <summary>
    /// Puts the model of display.ModelId under parent in place of the one shown before.
    /// </summary>
    public IEnumerator ShowUICharacter(List<Equipment> equips, PlayerDisplay display, GameObject parent)
    {
        string model = display.ModelId.ToString();
        yield return UnitySingleton<AssetManager>.Instance.Down(model, AssetType.Model);
        Object res = UnitySingleton<AssetManager>.Instance.GetResource(model, AssetType.Model);
        UnitySingleton<AssetManager>.Instance.Unload(model, AssetType.Model);
        if (res == null)
        {
            Helper.LogError("model not found: " + model);
            yield break;
        }
        for (int i = parent.transform.childCount - 1; i >= 0; i--)
        {
            Destroy(parent.transform.GetChild(i).gameObject);
        }
        GameObject role = (GameObject)Instantiate(res);
        role.name = model;
        role.transform.parent = parent.transform;
        role.transform.localPosition = Vector3.zero;
        role.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// A drag on target turns it, speed degrees per dragged pixel.
    /// </summary>
    public void SetUIRoleSpin(int speed, Transform target)
    {
        UIRoleSpin spin = target.GetComponent<UIRoleSpin>();
        if (spin == null)
        {
            spin = target.gameObject.AddComponent<UIRoleSpin>();
        }
        spin.target = target;
        spin.speed = speed;
    }

    /// <summary>
    /// The tower window while it is open, else null.
    /// </summary>
    public UIBrushTower GetUIBrushTower()
    {
        return Object.FindObjectOfType<UIBrushTower>();
    }

    private GameObject OpenPopup(string name)
    {
        Transform popup = transform.FindChild(name);
        if (popup == null)
        {
            StartCoroutine(UnitySingleton<AssetManager>.Instance.Down(name, AssetType.UI));
            GameObject go = (GameObject)Instantiate(UnitySingleton<AssetManager>.Instance.GetResource(name, AssetType.UI));
            UnitySingleton<AssetManager>.Instance.Unload(name, AssetType.UI);
            go.name = name;
            go.transform.parent = transform;
            popup = go.transform;
        }
        popup.gameObject.SetActive(true);
        return popup.gameObject;
    }
}

/// <summary>
/// The confirm box: Btn_OK and Btn_Cancel close it and answer the window that opened it.
/// </summary>
public class UIMessageBox : UIWindow
{
    private int index;
    private UIWindow window;

    public void Open(int index, string text, UIWindow window)
    {
        this.index = index;
        this.window = window;
        transform.FindChild("Label").GetComponent<UILabel>().text = text;
        Show();
    }

    public override void OnUIEvent(string name, EUIEvent uiEvent)
    {
        if (name == "Btn_OK" || name == "Btn_Cancel")
        {
            Hide();
            if (window)
            {
                window.OnMessageBox(index, name == "Btn_OK" ? EBtnType.OK : EBtnType.Cancel);
            }
        }
    }
}

/// <summary>
/// Turns its target around the y axis when dragged.
/// </summary>
public class UIRoleSpin : MonoBehaviour
{
    public Transform target;
    public int speed;

    void OnDrag(Vector2 delta)
    {
        target.localEulerAngles += new Vector3(0, -delta.x * speed, 0);
    }
}
