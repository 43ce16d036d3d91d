/*
 * Lists the charge reward rows for one 1-based entry of ChargemoneyTable in a grid of rows built
 * from a hidden template. Open runs Init once to find the child widgets, then shows the window and
 * calls SetDataList, which passes each charge item to LoadData and showtimelimitlabel. LoadData
 * first reuses rows that Close hid and queued in rewardlist, and clones the template only when
 * that queue is empty. UpdateAction and UpdateActionBtn walk every grid child and refresh the rows
 * whose actionid matches the data passed in.
 */
using System.Collections.Generic;
using com.game.Public.Message;
using Newtonsoft.Json;
using UnityEngine;
using Random = UnityEngine.Random;

public class CelebrationOfAll : UIWindow
{

    public UIGrid Grid;
    /// <summary>
    /// Template row, hidden by Init. New rows are cloned from it, so it never shows itself.
    /// </summary>
    private PayRewardItem rewarditem;

    /// <summary>
    /// Charge items of the current type, keyed by table key. SetDataList replaces this whole
    /// dictionary.
    /// </summary>
    private Dictionary<int, Chargemoney> CurPayItem = new Dictionary<int, Chargemoney>();
    private bool isInit = false;
    private int curType;
    private UILabel ShowTimeLimit;
    /// <summary>
    /// Set once a time-limit text is written during one SetDataList pass, so later items cannot
    /// overwrite it.
    /// </summary>
    private bool isshowtimelimit = false;

    /// <summary>
    /// Hidden rows waiting for reuse. Close fills it, and LoadData takes them from the front.
    /// </summary>
    List<Transform> rewardlist = new List<Transform>();
    void Start()
    {
    }
    void Update()
    {
    }

    /// <summary>
    /// The isInit guard makes repeated calls cheap. UpdateAction and UpdateActionBtn call it too,
    /// so they work even before Open.
    /// </summary>
    void Init()
    {
        if (isInit == false)
        {
            rewarditem = transform.FindChild("ActivePanel/ActiveItem").GetComponent<PayRewardItem>();
            rewarditem.gameObject.SetActive(false);
            Grid = transform.FindChild("ActivePanel/Grid").GetComponent<UIGrid>();
            ShowTimeLimit = this.transform.FindChild("TimeLimit").GetComponent<UILabel>();
            isInit = true;
        }
    }
    public void Open(int index)
    {
        // Init must run before SetDataList, because Grid and ShowTimeLimit are only found there.
        Init();
        Show();
        curType = index;
        SetDataList(curType);
    }

    /// <summary>
    /// Hides every row and queues it in rewardlist, so the next SetDataList fills these rows before
    /// it creates new ones.
    /// </summary>
    public void Close()
    {
        int childcount = Grid.transform.childCount;
        rewardlist.Clear();
        for (int i = 0; i < childcount; i++)
        {
            Grid.transform.GetChild(i).gameObject.SetActive(false);
            rewardlist.Add(Grid.transform.GetChild(i));
        }
        Hide();
        gameObject.SetActive(false);
    }

    public void SetDataList(int index)
    {
        // Resetting the flag and text lets each pass choose its label anew. If no item qualifies,
        // the label stays empty.
        isshowtimelimit = false;
        ShowTimeLimit.text = string.Empty;
        // The index is 1-based: index 1 reads table element 0. An index of 0 or above Count loads
        // no rows, but the spring below still runs.
        if (index >0&& index<= UnitySingleton<DataManager>.Instance.ChargemoneyTable.Count)
        {
            CurPayItem = UnitySingleton<DataManager>.Instance.ChargemoneyTable[index-1];
            foreach (int key in CurPayItem.Keys)
            {
                LoadData(CurPayItem[key]);
                showtimelimitlabel(CurPayItem[key]);
            }
            // Asks the grid to lay its rows out again, including rows just added or reactivated.
            Grid.repositionNow = true;
        }
        // Each fill animates the grid toward the same fixed local position, (103, 20, 0).
        SpringPosition springposition = Grid.transform.GetComponent<SpringPosition>();
        if (springposition != null)
        {
            springposition.target = new Vector3(103, 20, 0);
            springposition.enabled = true;
        }
    }


    void showtimelimitlabel(Chargemoney item)
    {
        if(isshowtimelimit)
        {
            return;
        }

        int count = item.OpenCloseTimeTotal.Count;
        // With qShowWhenTimeOver at 0, the last period's close time is checked first. When
        // IsOnDate holds for it, the label is cleared and the flag stays false, so a later item
        // may still set it. Any other value checks only the first period's open time.
        if (item.qShowWhenTimeOver==0)
        {
            if (count > 0)
            {
                if (MySingleton<Helper>.Instance.IsOnDate( item.OpenCloseTimeTotal[count - 1].CloseTime))
                {
                    ShowTimeLimit.text = string.Empty;
                }
                else if (MySingleton<Helper>.Instance.IsOnDate(item.OpenCloseTimeTotal[0].OpenTime))
                {
                    ShowTimeLimit.text = UnitySingleton<DataManager>.Instance.GetString(700446) + MySingleton<Helper>.Instance.ShowActivityTime(item.OpenCloseTimeTotal, false);
                    isshowtimelimit = true;
                }
            }
        }
        else
        {
            if (count > 0)
            {

                if (MySingleton<Helper>.Instance.IsOnDate(item.OpenCloseTimeTotal[0].OpenTime))
                {
                    ShowTimeLimit.text = UnitySingleton<DataManager>.Instance.GetString(700446) + MySingleton<Helper>.Instance.ShowActivityTime(item.OpenCloseTimeTotal, false);
                    isshowtimelimit = true;
                }
            }
        }
    }

    /// <summary>
    /// Reusing a queued row removes it from the queue. With the queue empty, a clone is parented
    /// under the grid and given unit scale and a zero local position, so it starts at the grid
    /// origin until the grid repositions it.
    /// </summary>
    public void LoadData(Chargemoney mobj)
    {
        if (rewardlist.Count>0)
        {
            rewardlist[0].gameObject.SetActive(true);
            PayRewardItem item = rewardlist[0].GetComponent<PayRewardItem>();
            if (item!=null)
            {
                item.SetData(mobj, (int)eActionType.CelebrationOfAll);
            }
            rewardlist.RemoveAt(0);
        }
        else
        {
            GameObject obj = UnityEngine.GameObject.Instantiate(rewarditem.gameObject) as GameObject;
            obj.transform.parent = Grid.transform;
            obj.transform.localScale = new UnityEngine.Vector3(1, 1, 1);
            obj.transform.localPosition = new UnityEngine.Vector3(0, 0, 0);
            obj.SetActive(true);
            PayRewardItem item = obj.transform.GetComponent<PayRewardItem>();
            if (item != null)
            {
                item.SetData(mobj, (int)eActionType.CelebrationOfAll);
            }
        }



    }

    /// <summary>
    /// For each row, every reward whose rewardModelId equals the row's actionid passes its
    /// rewardNum to UpdateVipShow. A row matched by several rewards gets one call per match, in
    /// list order.
    /// </summary>
    public void UpdateAction(List<RewardData> obj)
    {
        Init();
        int childcount = Grid.transform.childCount;
        for (int i = 0; i < childcount; i++)
        {
            PayRewardItem item = Grid.transform.GetChild(i).GetComponent<PayRewardItem>();
            for (int j = 0; j < obj.Count; j++)
            {
                if (item.actionid == obj[j].rewardModelId)
                {
                    int num = obj[j].rewardNum;
                    item.UpdateVipShow(num);
                }
            }
        }
    }
    /// <summary>
    /// Hidden rows are children too, so a queued row with a matching ID is also given the new data.
    /// </summary>
    public void UpdateActionBtn(Chargemoney obj)
    {
        Init();
        int childcount = Grid.transform.childCount;
        for (int i = 0; i < childcount; i++)
        {
            PayRewardItem item = Grid.transform.GetChild(i).GetComponent<PayRewardItem>();
            if (item.actionid == obj.ID)
            {
                item.SetData(obj, (int)eActionType.CelebrationOfAll);
            }
        }
    }

}
