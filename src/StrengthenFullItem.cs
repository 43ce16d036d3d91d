/*
 * Shows one StrengthenFullData row: setdata fills the level and the description text looked up
 * through DataManager.GetString. checkdata marks the row reached, through the reached child and
 * green text, when the given level is at least the row's Level. Both call Init first, so either
 * may run first; checkdata before setdata shows the row unreached.
 */
using UnityEngine;

/// <summary>
/// One row of the full-upgrade bonus list: the entry and whether the given level reaches it.
/// </summary>
public class StrengthenFullItem : MonoBehaviour
{
    private UILabel levelLabel;
    private UILabel descLabel;
    private GameObject reachedObj;
    private StrengthenFullData data;

    private void Init()
    {
        // levelLabel being set means the lookups are done, so the child searches run once.
        if (levelLabel != null)
            return;
        levelLabel = transform.FindChild("level").GetComponent<UILabel>();
        descLabel = transform.FindChild("desc").GetComponent<UILabel>();
        reachedObj = transform.FindChild("reached").gameObject;
    }

    public void setdata(StrengthenFullData info)
    {
        Init();
        data = info;
        levelLabel.text = info.Level.ToString();
        descLabel.text = UnitySingleton<DataManager>.Instance.GetString(info.Describe);
    }

    public void checkdata(int level)
    {
        Init();
        bool reached = data != null && level >= data.Level;
        reachedObj.SetActive(reached);
        descLabel.color = reached ? Color.green : Color.gray;
    }
}
