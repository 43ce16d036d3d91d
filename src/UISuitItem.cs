/*
 * One suit row: Awake caches its label and toggle, SetData shows the suit's localised name and
 * Settog sets the toggle state.
 */
using UnityEngine;

public class UISuitItem : MonoBehaviour
{

    WardrobeData myWardrobeData;
    UILabel label_SuitName;
    UIToggle tog;
    int MaxFashionNum;

    void Awake()
    {
        label_SuitName = transform.FindChild("Label").GetComponent<UILabel>();
        tog = transform.GetComponent<UIToggle>();
    }
    public void SetData(WardrobeData wardrobe)
    {
        myWardrobeData = wardrobe;
        label_SuitName.text = UnitySingleton<DataManager>.Instance.GetString(wardrobe.wa_name);
    }
    public void Settog(bool boo)
    {
        tog.value = boo;
    }
}
