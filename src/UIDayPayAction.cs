/*
 * Builds a reward window for one activity type, one row per Chargemoney entry. SetDataList takes a
 * 1-based index into the charge-money tables and passes each entry to LoadData and
 * showtimelimitlabel, which share the same open and close date filter. It then shows or hides the
 * header, button, labels and banner texture according to curType. Rows come from a pool that Close
 * fills with the grid's hidden children, or are cloned from a hidden template. UpdateAction
 * refreshes the row whose actionid matches a changed entry. Init must have run before SetDataList,
 * LoadData or Close; only Open and UpdateAction call it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plain data holder pairing a GoodsData with a name, a count and a long id, starting as null,
/// empty, zero and zero.
/// </summary>
public class LuckyRewards
{
    public GoodsData igood = null;
    public string iname = string.Empty;
    public int number = 0;
    public long iplayid = 0;
}

public class UIDayPayAction : UIWindow
{
    /// <summary>
    /// Hidden template row found under ActivePanel; LoadData clones it whenever the pool is empty.
    /// </summary>
    private PayRewardItem rewarditem;
    private UITexture tp0;
    private UITexture tp1;

    private Transform Btn_GoPay;
    private Transform TodayPay;

    private UILabel TodayPayTitle;
    private UILabel TodayPayValue;
    private UILabel Desc;

    /// <summary>
    /// Pool of hidden rows under Grid, filled by Close and consumed from the front by LoadData.
    /// </summary>
    private List<Transform> rewardlist = new List<Transform>();
    
    /// <summary>
    /// Replaced, not merged, each time SetDataList receives a valid index.
    /// </summary>
    private Dictionary<int, Chargemoney> CurPayItem = new Dictionary<int, Chargemoney>();
    
    private bool isInit = false;

    private GameObject zhuanshi;

    /// <summary>
    /// Set only by Open; the header switch in SetDataList branches on this value.
    /// </summary>
    private int curType;

    private UILabel ShowTimeLimit;

    /// <summary>
    /// Whatever is assigned here is overwritten by the child found in Init.
    /// </summary>
    public UIGrid Grid;
    
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	    
	}


    /// <summary>
    /// Runs once per window instance. Open and UpdateAction both call it, so either can come first.
    /// </summary>
    void Init()
    {
        if (!isInit)
		{
            rewarditem = transform.FindChild("ActivePanel/ActiveItem").GetComponent<PayRewardItem>();
            rewarditem.gameObject.SetActive(false);
            tp0 = transform.FindChild("TopTexture/top0").GetComponent<UITexture>();
            tp1 = transform.FindChild("TopTexture/top1").GetComponent<UITexture>();

            Grid = transform.FindChild("ActivePanel/Grid").GetComponent<UIGrid>();

            Btn_GoPay = transform.FindChild("Btn_GoPay");
            TodayPay = transform.FindChild("TodayPay");

            zhuanshi = TodayPay.transform.FindChild("zhuanshi").gameObject;
            zhuanshi.gameObject.SetActive(false);
            TodayPayTitle = TodayPay.FindChild("label").GetComponent<UILabel>();
            TodayPayValue = TodayPay.FindChild("value").GetComponent<UILabel>();

            Desc = transform.FindChild("Desc").GetComponent<UILabel>();
            ShowTimeLimit = transform.FindChild("TimeLimit").GetComponent<UILabel>();
            Btn_GoPay.gameObject.SetActive(false);
            TodayPay.gameObject.SetActive(false);
			
			isInit = true;
        }

        
    }

    /// <summary>
    /// True once an entry has written the time-limit label during the current fill.
    /// </summary>
    private bool isshowtimelimit = false;

    /// <summary>
    /// curType is stored before SetDataList because the header switch there reads the field, not
    /// its argument.
    /// </summary>
    public void Open(int index)
    {
        Init();
        
        Show();

        curType = index;

        SetDataList(curType);
    }

    /// <summary>
    /// The hidden grid rows are collected into rewardlist as a reuse pool for the next SetDataList.
    /// Without this step, LoadData would clone new rows while the old ones stay under the grid.
    /// </summary>
    public void Close()
    {
        // Rows are only deactivated, never removed, so this count stays valid through the loop.
        int count = Grid.transform.childCount;

        // Clearing first keeps rows left over from the last fill from being listed twice. Example:
        // 5 children, 3 taken from the pool, 2 still listed; without Clear the list would hold 7
        // entries for 5 rows.
        rewardlist.Clear();
        for (int i = 0; i < count; i++)
        {
            Grid.transform.GetChild(i).gameObject.SetActive(false);

            rewardlist.Add(Grid.transform.GetChild(i));
        }
        Hide();
        gameObject.SetActive(false);
        // Hidden here so the icon does not show on the next open before the header switch decides.
        zhuanshi.SetActive(false);
    }
    

    public void SetDataList(int index)
    {

        // Loaded only while the texture is empty, so later fills keep the first one.
        if (tp1.mainTexture == null)
        {
            StartCoroutine(Helper.SetTexture("Chongzhi00", tp1));
        }


        isshowtimelimit = false;

        ShowTimeLimit.text = string.Empty;

        // Index is 1-based. With 3 tables, index 3 reads element 2 and index 4, 0 or a negative
        // value adds no rows, leaving any pooled rows hidden.
        if (index > 0 && index <= UnitySingleton<DataManager>.Instance.ChargemoneyTable.Count)
        {
            CurPayItem = UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1];
            
            foreach (int key in CurPayItem.Keys)
            {
                LoadData(CurPayItem[key]);

                // Called for every entry; the flag lets only the first passing entry set the label
                // text.
                showtimelimitlabel(CurPayItem[key]);
            }
            
            // Asks UIGrid to lay out its children again, since rows were activated or added above.
            Grid.repositionNow = true;
        }

        // Optional component; when present it springs the grid back to this fixed local position,
        // resetting any scroll.
        SpringPosition s = Grid.transform.GetComponent<SpringPosition>();
        if (s != null)
        {
            s.target = new Vector3(103, 20, 0);
            s.enabled = true;
        }

        // Every optional element is hidden first so each case turns on only what it needs. A type
        // with no case ends with all of them hidden.
        ShowTimeLimit.gameObject.SetActive(false);
        TodayPay.gameObject.SetActive(false);
        Btn_GoPay.gameObject.SetActive(false);
        Desc.gameObject.SetActive(false);
        zhuanshi.SetActive(false);


        // Branches on the field, not the argument, so calling SetDataList directly with another
        // index keeps the previous header.
        switch ((eActionType)curType)
        {
            case eActionType.NewHorseDayPay://每日累充
                Btn_GoPay.gameObject.SetActive(true);
                TodayPay.gameObject.SetActive(true);
                ShowTimeLimit.gameObject.SetActive(true);
                TodayPayTitle.text = UnitySingleton<DataManager>.Instance.GetString(710520);
                // The NewHorse variants show the bare total plus the zhuanshi icon. PayEveryday
                // and PayTotal prefix the text "Diamonds" and leave the icon hidden.
                TodayPayValue.text = UnitySingleton<PlayerManager>.Instance.GetMainPlayer().GetChargemoneyTotalNumber((int)eActionType.NewHorseDayPay).ToString();
                zhuanshi.SetActive(true);
                StartCoroutine(Helper.SetTexture("Chongzhi08", tp0));
                break;
            case eActionType.PayEveryday://每日累充
				Btn_GoPay.gameObject.SetActive(true);
                TodayPay.gameObject.SetActive(true);
                ShowTimeLimit.gameObject.SetActive(true);
                TodayPayTitle.text = UnitySingleton<DataManager>.Instance.GetString(710520);
                TodayPayValue.text = "Diamonds" + UnitySingleton<PlayerManager>.Instance.GetMainPlayer().GetChargemoneyTotalNumber((int)eActionType.PayEveryday).ToString();
                StartCoroutine(Helper.SetTexture("Chongzhi08", tp0));
                break;
                case eActionType.NewhorseAddUpPay://累计充值
                Btn_GoPay.gameObject.SetActive(true);
                TodayPay.gameObject.SetActive(true);
                ShowTimeLimit.gameObject.SetActive(true);
                TodayPayTitle.text = UnitySingleton<DataManager>.Instance.GetString(710521);
                TodayPayValue.text = UnitySingleton<PlayerManager>.Instance.GetMainPlayer().GetChargemoneyTotalNumber((int)eActionType.NewhorseAddUpPay).ToString();
                zhuanshi.SetActive(true);
                StartCoroutine(Helper.SetTexture("Chongzhi09", tp0));
				break;
            case eActionType.PayTotal://累计充值
				Btn_GoPay.gameObject.SetActive(true);
				TodayPay.gameObject.SetActive(true);
                ShowTimeLimit.gameObject.SetActive(true);
                TodayPayTitle.text = UnitySingleton<DataManager>.Instance.GetString(710521);
                TodayPayValue.text = "Diamonds" + UnitySingleton<PlayerManager>.Instance.GetMainPlayer().GetChargemoneyTotalNumber((int)eActionType.PayTotal).ToString();
                StartCoroutine(Helper.SetTexture("Chongzhi09", tp0));
				break;
			// Cost types show neither the total nor the pay button; only the time limit and banner
			// change.
			case eActionType.CostEveryday://每日消耗
                TodayPay.gameObject.SetActive(false);
				ShowTimeLimit.gameObject.SetActive(true);
                StartCoroutine(Helper.SetTexture("Chongzhi11", tp0));
				break;
			case eActionType.CostTotal://累计消耗
                TodayPay.gameObject.SetActive(false);
                ShowTimeLimit.gameObject.SetActive(true);
				StartCoroutine(Helper.SetTexture("Chongzhi12", tp0));
				break;
			case eActionType.Level://等级奖励
				ShowTimeLimit.gameObject.SetActive(true);
				StartCoroutine(Helper.SetTexture("Chongzhi10", tp0));
				// Already hidden above; setting it again leaves the result unchanged.
				Btn_GoPay.gameObject.SetActive(false);
				break;
			case eActionType.Login://登陆奖励
				ShowTimeLimit.gameObject.SetActive(true);
				StartCoroutine(Helper.SetTexture("Chongzhi13", tp0));
				// Login and the continuity cases are the only ones that show Desc, each with its
				// own string id.
				Desc.text = UnitySingleton<DataManager>.Instance.GetString(611028);
				Desc.gameObject.SetActive(true);
                Btn_GoPay.gameObject.SetActive(false);
				break;
			case eActionType.ContinuityBuy://连续充值
                Desc.text = UnitySingleton<DataManager>.Instance.GetString(611018);
                ShowTimeLimit.gameObject.SetActive(true);
				Desc.gameObject.SetActive(true);
                Btn_GoPay.gameObject.SetActive(true);
				StartCoroutine(Helper.SetTexture("Chongzhi14", tp0));

				break;
            case eActionType.NewHorsePayByPay://连续充值
                Desc.text = UnitySingleton<DataManager>.Instance.GetString(611018);
                ShowTimeLimit.gameObject.SetActive(true);
                Desc.gameObject.SetActive(true);
                Btn_GoPay.gameObject.SetActive(true);
                StartCoroutine(Helper.SetTexture("Chongzhi14", tp0));

                break;
            case eActionType.ContinuityCost://连续消费
                ShowTimeLimit.gameObject.SetActive(true);
                Desc.gameObject.SetActive(true);
				Desc.text = UnitySingleton<DataManager>.Instance.GetString(611027);
                StartCoroutine(Helper.SetTexture("Chongzhi15", tp0));

				break;
            case eActionType.PropsConsume://消费限制物品
                ShowTimeLimit.gameObject.SetActive(true);
                // Only this case uses the pixel-perfect variant, so the banner takes the texture's
                // own size.
                StartCoroutine(Helper.SetTextureMakePixelPerfect("Chongzhi22", tp0));
				break;

		}
    }

    /// <summary>
    /// Uses the same open and close filter as LoadData. The first entry that passes sets the label,
    /// and isshowtimelimit makes every later entry return early. SetDataList clears the flag before
    /// each fill.
    /// </summary>
    void showtimelimitlabel(Chargemoney item)
    {
        if (isshowtimelimit)
        {
            return;
        }

        int count = item.OpenCloseTimeTotal.Count;

        // With qShowWhenTimeOver at 0 both ends are checked: return when IsOnDate is false for the
        // first period's OpenTime, or true for the last period's CloseTime.
        if (item.qShowWhenTimeOver == 0)
        {
            if (count > 0 && !MySingleton<Helper>.Instance.IsOnDate(item.OpenCloseTimeTotal[0].OpenTime))
            {
                return;
            }
            else if (count > 0 && MySingleton<Helper>.Instance.IsOnDate(item.OpenCloseTimeTotal[count - 1].CloseTime))
            {
                return;
            }
            else
            {
                // An entry with no periods passes the filter but writes nothing and leaves the
                // flag false, so a later entry can still set the label.
                if (count > 0)
                {
                    ShowTimeLimit.text = UnitySingleton<DataManager>.Instance.GetString(700446) + MySingleton<Helper>.Instance.ShowActivityTime(item.OpenCloseTimeTotal);
                    isshowtimelimit = true;
                }
               
                return;
            }
        }
        else
        {
            // A nonzero qShowWhenTimeOver skips the close-time check, so entries past their last
            // CloseTime can still set the label.
            if (count > 0 && !MySingleton<Helper>.Instance.IsOnDate(item.OpenCloseTimeTotal[0].OpenTime))
            {
                return;
            }
            else
            {
                if (count > 0)
                {
                    ShowTimeLimit.text = UnitySingleton<DataManager>.Instance.GetString(700446) + MySingleton<Helper>.Instance.ShowActivityTime(item.OpenCloseTimeTotal);
                    isshowtimelimit = true;
                }
                return;
            }
        }

       
    }

	
	public void LoadData(Chargemoney mobj)
	{
        // Same filter as showtimelimitlabel. An entry with an empty OpenCloseTimeTotal always
        // passes and gets a row.
        int count = mobj.OpenCloseTimeTotal.Count;

        if (mobj.qShowWhenTimeOver == 0)
        {
            if (count > 0 && !MySingleton<Helper>.Instance.IsOnDate(mobj.OpenCloseTimeTotal[0].OpenTime))
            {
                return;
            }
            else if (count > 0 && MySingleton<Helper>.Instance.IsOnDate(mobj.OpenCloseTimeTotal[count - 1].CloseTime))
            {
                return;
            }
        }
        else
        {
            if (count > 0 && !MySingleton<Helper>.Instance.IsOnDate(mobj.OpenCloseTimeTotal[0].OpenTime))
            {
                return;
            }
 
        }
            
        // Each pooled row is taken once and removed, so a fill of 3 entries with 5 pooled rows
        // uses rows 0 to 2 and leaves 2 hidden.
        if (rewardlist.Count > 0)
        {
            rewardlist[0].gameObject.SetActive(true);
            // A row without PayRewardItem is still shown, but its contents stay as they were.
            PayRewardItem item1 = rewardlist[0].GetComponent<PayRewardItem>();
            if (item1 != null)
            {
                item1.SetData(mobj);
            }
            rewardlist.RemoveAt(0);
        }
        else
        {
            GameObject item = GameObject.Instantiate(rewarditem.gameObject) as GameObject;
            // Reparenting keeps the world transform, so scale and local position are reset to
            // match the grid's space. The grid's reposition places the row later.
            item.transform.parent = Grid.transform;
            item.transform.localScale = new Vector3(1, 1, 1);
            item.transform.localPosition = new Vector3(0, 0, 0);
            // The template was deactivated in Init and the clone starts the same way, so it must
            // be switched on.
            item.SetActive(true);

            PayRewardItem item2 = item.transform.GetComponent<PayRewardItem>();
            if (item2 != null)
            {
                item2.SetData(mobj);
            }
             
        }
	}

    public void UpdateAction(Chargemoney mobj)
    {
        Init();

        // Scans every child, hidden pool rows included; a matching hidden row gets new data but
        // stays hidden.
        int count = Grid.transform.childCount;
        for (int i = 0; i < count; i++)
        {
            PayRewardItem item2 = Grid.transform.GetChild(i).GetComponent<PayRewardItem>();
            if (item2.actionid == mobj.ID)
            {
                item2.SetData(mobj);

                // Branches on the entry's own type, not curType. Only the four pay types refresh
                // the header, and unlike SetDataList this leaves zhuanshi and ShowTimeLimit
                // untouched. Any other type only refreshes its row.
                switch ((eActionType)mobj.type)
                {
                    case eActionType.PayEveryday:
                        Btn_GoPay.gameObject.SetActive(true);
                        TodayPay.gameObject.SetActive(true);
                        TodayPayTitle.text = UnitySingleton<DataManager>.Instance.GetString(710520);
                        TodayPayValue.text = "Diamonds" + UnitySingleton<PlayerManager>.Instance.GetMainPlayer().GetChargemoneyTotalNumber((int)eActionType.PayEveryday).ToString();
                        StartCoroutine(Helper.SetTexture("Chongzhi08", tp0));

                        break;
                    case eActionType.PayTotal:
                        Btn_GoPay.gameObject.SetActive(true);
                        TodayPay.gameObject.SetActive(true);
                        TodayPayTitle.text = UnitySingleton<DataManager>.Instance.GetString(710521);
                        TodayPayValue.text = "Diamonds" + UnitySingleton<PlayerManager>.Instance.GetMainPlayer().GetChargemoneyTotalNumber((int)eActionType.PayTotal).ToString();
                        StartCoroutine(Helper.SetTexture("Chongzhi09", tp0));

                        break;
                    case eActionType.NewHorseDayPay:
                        Btn_GoPay.gameObject.SetActive(true);
                        TodayPay.gameObject.SetActive(true);
                        TodayPayTitle.text = UnitySingleton<DataManager>.Instance.GetString(710520);
                        TodayPayValue.text = UnitySingleton<PlayerManager>.Instance.GetMainPlayer().GetChargemoneyTotalNumber((int)eActionType.NewHorseDayPay).ToString();
                        StartCoroutine(Helper.SetTexture("Chongzhi08", tp0));
                            break;
                    case eActionType.NewhorseAddUpPay:
                        Btn_GoPay.gameObject.SetActive(true);
                        TodayPay.gameObject.SetActive(true);
                        TodayPayTitle.text = UnitySingleton<DataManager>.Instance.GetString(710521);
                        TodayPayValue.text = UnitySingleton<PlayerManager>.Instance.GetMainPlayer().GetChargemoneyTotalNumber((int)eActionType.NewhorseAddUpPay).ToString();
                        StartCoroutine(Helper.SetTexture("Chongzhi09", tp0));
                        break;
                }
                
            }
        }
    }


}
