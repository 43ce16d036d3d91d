/*
 * Runs the levelling-fund window: open fills a reward grid for one tier of a charge table, then
 * labels the three tier buttons with their price, return and purchase state. ShowMain picks the
 * first table row whose qDiamond equals the chosen tier. It grows the grid by cloning a template
 * row and records each visible row in itemlist by position, with a state of 0, 1 or 2. Clicks and
 * server updates then act through itemlist: a row in state 2 sends a claim for its level, and
 * UpdateRewardList repaints the rows whose level matches the updated flags. actionid and curmoney
 * remember the row on show for the claim and buy messages, while isPay switches the buy button
 * from a purchase prompt to a tip.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Window for the levelling fund. Tiers are keyed by qDiamond 1 to 3 and map onto Btn1 to Btn3.
/// itemlist holds one entry per reward row of the tier on show and is rebuilt on every ShowMain.
/// </summary>
public class GrowUpFundXM : UIWindow
{
    /// <summary>
    /// Guards InitComponent so the child lookups run only once per instance.
    /// </summary>
    private bool bInit = false;
    private Dictionary<int, GrowUpItem> itemlist = new Dictionary<int, GrowUpItem>();
    private UIGrid grid;
    private Transform item;
    private UILabel payactive;
    private UISprite buysprite;
    private UISprite buybg;
    private Transform buyIcon;
    /// <summary>
    /// ID of the table row last shown by ShowMain; every reward claim and the purchase confirmation
    /// send it.
    /// </summary>
    private int actionid = 0;
    private UITexture top0;
    private UITexture top1;
    /// <summary>
    /// Show resets it to false, and only CheckPay or isBuy set it to true, when any row of the
    /// table has isGetReward 1.
    /// </summary>
    private bool isPay = false;  // 是否已购买成长基金
    /// <summary>
    /// qDiamond of the tier on show, or 0 when ShowMain found no matching row; UpdateRewardList
    /// ignores updates for any other tier.
    /// </summary>
    private int curindex = 0;
    /// <summary>
    /// Price of the tier on show, formatted into the purchase confirmation text.
    /// </summary>
    private int curmoney = 0;
    /// <summary>
    /// Slot i belongs to button Btn(i+1); the four arrays below use the same mapping.
    /// </summary>
    private UISprite[] paystone = new UISprite[3];
    private UISprite[] getstone = new UISprite[3];

    //按钮
    private UILabel[] paystonelabel = new UILabel[3];
    private UILabel[] getstonelabel = new UILabel[3];

    /// <summary>
    /// Plain texts kept apart from the labels so Changecheckbutton can rebuild each label with or
    /// without highlight markup.
    /// </summary>
    private string[] getstoneText = new string[3];
    private string[] payStateText = new string[3];

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Looks up child widgets by fixed paths; if a path is absent, FindChild returns null and the
    /// chained GetComponent throws.
    /// </summary>
    void InitComponent()
    {
        if (!bInit)
        {
            bInit = true;
            top0 = transform.FindChild("TopTexture/top0").GetComponent<UITexture>();
            top1 = transform.FindChild("TopTexture/top1").GetComponent<UITexture>();
            item = transform.FindChild("Panel/LevelItem");
            grid = transform.FindChild("Panel/Grid").GetComponent<UIGrid>();
            payactive = transform.FindChild("Btn_Buy/namelabel").GetComponent<UILabel>();
            buyIcon = transform.FindChild("Btn_Buy/namelabel/Icon");
            buysprite = transform.FindChild("Btn_Buy/bg").GetComponent<UISprite>();
            // i runs from 1 to 3 to match the button names, and fills array slot i-1.
            for (int i = 1; i < 4; i++)
            {
                paystone[i - 1] = transform.FindChild("ActionBtn/Btn" + i + "/namelabel/Icon").GetComponent<UISprite>();
                getstone[i - 1] = transform.FindChild("ActionBtn/Btn" + i + "/label/Icon").GetComponent<UISprite>();
                paystonelabel[i - 1] = transform.FindChild("ActionBtn/Btn" + i + "/namelabel").GetComponent<UILabel>();
                getstonelabel[i - 1] = transform.FindChild("ActionBtn/Btn" + i + "/label").GetComponent<UILabel>();
            }
        }
    }

    /// <summary>
    /// InitComponent must run before any widget is touched. Each texture loads only while it is
    /// still empty, so reopening the window starts no new coroutine.
    /// </summary>
    public override void Show()
    {
        base.Show();
        InitComponent();
        isPay = false;
        if (top0.mainTexture == null)
        {
            StartCoroutine(Helper.SetTexture("Chongzhi20", top0));
        }
        if (top1.mainTexture == null)
        {
            StartCoroutine(Helper.SetTexture("Chongzhi00", top1));
        }
        // The template row stays hidden; only its clones in the grid are shown.
        item.gameObject.SetActive(false);
    }

    /// <summary>
    /// Walks every row of table index-1 and writes that row's price and return into the button
    /// numbered by its qDiamond. For example, a row with qDiamond 2 fills slot 1, which is Btn2.
    /// str is chosen again for each row, so each button shows its own bought state, while isPay
    /// turns true if any row is bought.
    /// </summary>
    void CheckPay(int index)
    {
        int num = 0;
        string str = string.Empty;
        foreach (int key in UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1].Keys)
        {
            if (UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].isGetReward == 1)
            {
                isPay = true;
                str = UnitySingleton<DataManager>.Instance.GetString(710678);
            }
            else
                str = UnitySingleton<DataManager>.Instance.GetString(710677);

            num = UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].qDiamond;
            // Keeps the slot inside the three-element arrays: qDiamond 3 gives slot 2, and
            // qDiamond 4 is skipped.
            if (num - 1 < 3)
            {
                paystonelabel[num - 1].text = string.Format(UnitySingleton<DataManager>.Instance.GetString(710675), UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].money.ToString());

                // The label joins the return text and the state text, and the same parts are
                // stored separately below for later re-highlighting.
                getstonelabel[num - 1].text = string.Format(UnitySingleton<DataManager>.Instance.GetString(710676), UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].stone.ToString())+"       "+str;

                getstoneText[num - 1] = string.Format(UnitySingleton<DataManager>.Instance.GetString(710676), UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].stone.ToString());
                payStateText[num - 1] = str;

                paystone[num - 1].transform.localPosition = new Vector3(95,0,0);
                getstone[num - 1].transform.localPosition = new Vector3(75,0,0);
            }
        }
    }

    /// <summary>
    /// Returns true, and sets isPay, at the first row of table index-1 with isGetReward 1. If no
    /// row qualifies, it returns false and leaves isPay as it is.
    /// </summary>
    bool isBuy(int index)
    {
        foreach (int key in UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1].Keys)
        {
            if (UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].isGetReward == 1)
            {
                isPay = true;
                return isPay;
            }
        }
        return false;
    }
    //显示成长基金界面
    void ShowMain(int index, int cur)
    {
        // itemlist is cleared first because itemlist.Add below throws on a duplicate row.
        itemlist.Clear();
        // Runs before the tier is known, so the label of Btn1 is highlighted at this point; the
        // Btn click handler highlights the chosen tier after ShowMain returns.
        Changecheckbutton(0);
        int num = 0;
        // Stays 0 if no row matches cur, so UpdateRewardList then ignores every update.
        curindex = 0;
        Dictionary<int, List<RewardData>> showrewardlist = new Dictionary<int, List<RewardData>>();
        Dictionary<int, int> showstate = new Dictionary<int, int>();
        bool ispay = false;
        // The break below stops at the first row whose qDiamond equals cur, and that row's ID,
        // price, bought flag and reward maps drive the rest.
        foreach (int key in UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1].Keys)
        {
            if (UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].qDiamond == cur)
            {
                curindex = cur;
                actionid = UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].ID;
                curmoney = UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].money;
                if (UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].isGetReward == 1)
                {
                    ispay = true;
                    payactive.pivot = UIWidget.Pivot.Center;
                    buysprite.spriteName = "SK__button5hb";
                    payactive.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(710674));
                    buyIcon.gameObject.SetActive(false);
                }
                else
                {
                    ispay = false;
                    buysprite.spriteName = "SK__button5";
                    payactive.pivot = UIWidget.Pivot.Left;
                    payactive.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(710582), UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].money.ToString());
                    // Places the currency icon just after the last "(" of the price text. For
                    // example, "(" at index 5 gives x = (5+1)*9 = 54. With no "(", LastIndexOf
                    // gives -1 and the icon sits at x = 0.
                    int pos = payactive.text.LastIndexOf("(");
                    buyIcon.gameObject.SetActive(true);
                    pos = (pos + 1) * 9;
                    buyIcon.localPosition = new Vector3(pos, 0, 0);
                }
                // num totals the rewards across all levels of the row, which is the number of grid
                // rows needed.
                foreach (List<RewardData> rewards in UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].ShowNormalRewardByLvList.Values)
                    num += rewards.Count;
                showstate = UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].ShowNormalRewardByLvListCanGet;
                showrewardlist = UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].ShowNormalRewardByLvList;
                break;
            }
        }
        // Covers both no matching row and a row with no reward levels; the grid is then left as it
        // was.
        if (showrewardlist.Count == 0)
            return;
        // Rows are added until there is one per reward of this tier; rows left over from a tier
        // with more rewards are hidden after the list is filled.
        if (grid.transform.childCount < num)
        {
            // Clone names are padded to two digits ("item07", then "item10"), matching the names
            // built in the fill loop and the "item" prefix that OnUIEvent tests.
            for (int i = grid.transform.childCount; i < num; i++)
            {
                GameObject go = GameObject.Instantiate(item.gameObject) as GameObject;
                // After reparenting, scale and position are reset so that each clone starts at the
                // grid origin at unit scale before the grid lays it out.
                go.transform.parent = grid.transform;
                go.transform.localScale = new Vector3(1, 1, 1);
                go.transform.localPosition=Vector3.zero;
                if (i < 10)
                {
                    go.name = "item0" + i;
                }
                else
                {
                    go.name = "item" + i;
                }
            }
        }

        int mylevel = UnitySingleton<PlayerManager>.Instance.GetMainPlayer().byLevel;
        // Counts every child, including rows left from an earlier tier with more rewards, so the
        // hide loop at the end reaches them.
        num = grid.transform.childCount;
        string str = "item";
        int count = 0;

        //更新物品列表
        foreach (int key in showrewardlist.Keys)
        {
            for (int i = 0; i < showrewardlist[key].Count; i++)
            {
                if (count < num)
                {
                    if (count < 10)
                    {
                        str = "item0";
                    }
                    else
                    {
                        str = "item";
                    }
                    // If no child has this name, the row is skipped but count still advances.
                    Transform t = grid.transform.FindChild(str + count);
                    if (t != null)
                    {
                        GrowUpItem temp = new GrowUpItem();
                        temp.obj = t;
                        temp.level = key;
                        temp.index = showrewardlist[key][i].rewardModelId;
                        temp.num = showrewardlist[key][i].rewardNum;
                        t.gameObject.SetActive(true);
                        GoodsData good = UnitySingleton<GoodsManager>.Instance.GetGoods(temp.index);
                        t.FindChild("Goods/good").GetComponent<UISprite>().spriteName = good.IconName;
                        t.FindChild("Goods/bg_lv").GetComponent<UISprite>().spriteName = UnitySingleton<GoodsManager>.Instance.GetLevelIconName(good.Quality);

                        t.FindChild("Goods/namelabel").GetComponent<UILabel>().text = temp.num.ToString();

                        // Level key 0 gets its own label text instead of the level number plus a
                        // suffix.
                        if (key == 0)
                        {
                            t.FindChild("Levellabel").GetComponent<UILabel>().text = UnitySingleton<DataManager>.Instance.GetString(710679);
                        }
                        else
                        {
                            t.FindChild("Levellabel").GetComponent<UILabel>().text = key.ToString() + UnitySingleton<DataManager>.Instance.GetString(710583);//级
                        }
                        // A flag of 1 gives state 1 in red. If the tier is bought, the row gets
                        // state 2, in green when the player's level is high enough and in red
                        // otherwise, and its flag is set to 2. For example, at level 30 a bought
                        // level-40 row shows red with state 2. An unbought row with flag 0 gets
                        // state 0 in white.
                        if (showstate.ContainsKey(key))
                        {
                            if (showstate[key] == 1)
                            {
                                temp.state = 1;
                                t.FindChild("Statelabel").GetComponent<UILabel>().text = UnitySingleton<DataManager>.Instance.GetString(710483);
                                t.FindChild("Statelabel").GetComponent<UILabel>().color = Color.red;
                            }
                            else
                            {
                                if (mylevel >= key && ispay != false)
                                {
                                    temp.state = 2;
                                    showstate[key] = 2;
                                    t.FindChild("Statelabel").GetComponent<UILabel>().text = UnitySingleton<DataManager>.Instance.GetString(720171);//可领取
                                    t.FindChild("Statelabel").GetComponent<UILabel>().color = Color.green;
                                }
                                else if (mylevel < key && ispay != false)
                                {
                                    temp.state = 2;
                                    showstate[key] = 2;
                                    t.FindChild("Statelabel").GetComponent<UILabel>().text = UnitySingleton<DataManager>.Instance.GetString(710581);//等级不足
                                    t.FindChild("Statelabel").GetComponent<UILabel>().color = Color.red;
                                }
                                else if (showstate[key] == 0)
                                {
                                    temp.state = 0;
                                    t.FindChild("Statelabel").GetComponent<UILabel>().text = UnitySingleton<DataManager>.Instance.GetString(710580);
                                    t.FindChild("Statelabel").GetComponent<UILabel>().color = Color.white;
                                }
                            }
                        }
                        // itemlist is keyed by row, so a level with several rewards has one entry each.
                        itemlist.Add(count, temp);
                    }
                    count++;
                }
            }
        }
        // Hides grid children past the last filled row, such as rows left from a larger tier.
        for (int i = count; i < num; i++)
            grid.transform.GetChild(i).gameObject.SetActive(false);
        // Asks the grid to lay out its active children again.
        grid.repositionNow = true;
    }

    /// <summary>
    /// Order matters: Show creates the widget references, ShowMain fills the grid for the tier, and
    /// CheckPay then fills the three button labels and isPay.
    /// </summary>
    public void open(int index, int cur)
    {
        this.Show();
        ShowMain(index, cur);
        CheckPay(index);
    }
    //更新领取
    public void UpdateRewardList(Chargemoney item)
    {
        // Only updates for the tier on show are applied; the rows in itemlist belong to that tier.
        if (curindex != item.qDiamond)
            return;
        if (!isPay)
        {
            // item.type is used as the table index here, so isBuy and CheckPay read table
            // item.type-1.
            if (isBuy(item.type))
                CheckPay(item.type);
        }
        Helper.LogError("更新领取");
        // Rows are repainted only when item.isGetReward is 1; otherwise just the buy sprite
        // changes.
        bool ispay = false;
        int mylevel = UnitySingleton<PlayerManager>.Instance.GetMainPlayer().byLevel;
        if (item.isGetReward == 1)
        {
            ispay = true;
            buysprite.spriteName = "SK__button5hb";
        }
        else
        {
            ispay = false;
            buysprite.spriteName = "SK__button5";
        }
        // Keys are copied into a list so rows can be reached by position inside the nested loops.
        List<int> key = new List<int>(itemlist.Keys);
        List<int> lvkey = new List<int>(item.ShowNormalRewardByLvListCanGet.Keys);
        int num = key.Count;
        // For each level flag, every row with that level is repainted. Flag 1 marks the row as
        // taken. Flags 2 and 0 make it claimable, shown green if the level is reached and red if
        // not. Flag 0 is first set to 2 on item, so for example a bought level-20 flag of 0 at
        // player level 25 becomes 2 and its rows turn green.
        for (int j = 0; j < lvkey.Count; j++)
        {
            Helper.LogError("领取key:" + lvkey[j] + " 领取情况：" + item.ShowNormalRewardByLvListCanGet[lvkey[j]]);
            if (item.ShowNormalRewardByLvListCanGet[lvkey[j]] == 1)
            {
                for (int i = 0; i < num; i++)
                {
                    if (itemlist[key[i]].level == lvkey[j])
                    {
                        if (ispay)
                            ChangeItem(itemlist[key[i]], 1);
                    }
                }
            }
            else if (item.ShowNormalRewardByLvListCanGet[lvkey[j]] == 2)
            {
                for (int i = 0; i < num; i++)
                {
                    if (itemlist[key[i]].level == lvkey[j])
                    {
                        if (ispay)
                        {
                            if (mylevel >= itemlist[key[i]].level)
                                ChangeItem(itemlist[key[i]], 2);
                            else
                                ChangeItem(itemlist[key[i]], 3);
                        }
                    }
                }
            }
            else if (item.ShowNormalRewardByLvListCanGet[lvkey[j]] == 0)
            {
                for (int i = 0; i < num; i++)
                {
                    if (itemlist[key[i]].level == lvkey[j])
                    {
                        if (ispay)
                        {
                            changetype(item, lvkey[j]);
                            if (mylevel >= itemlist[key[i]].level)
                                ChangeItem(itemlist[key[i]], 2);
                            else
                                ChangeItem(itemlist[key[i]], 3);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets the level's flag to 2 only when the key already exists, so no new level is added.
    /// </summary>
    public void changetype(Chargemoney item, int key)
    {
       if (item.ShowNormalRewardByLvListCanGet.ContainsKey(key))
       {
           item.ShowNormalRewardByLvListCanGet[key] = 2;
       }
    }

    /// <summary>
    /// Types 2 and 3 both set state 2 and differ only in text and colour. Any other type leaves the
    /// row untouched.
    /// </summary>
    public void ChangeItem(GrowUpItem item, int type)
    {
        if (type == 1)
        {
            item.obj.FindChild("Statelabel").GetComponent<UILabel>().text = UnitySingleton<DataManager>.Instance.GetString(710483);
            item.obj.FindChild("Statelabel").GetComponent<UILabel>().color = Color.red;
            item.state = 1;
        }
        else if (type == 2)
        {
            item.obj.FindChild("Statelabel").GetComponent<UILabel>().text = UnitySingleton<DataManager>.Instance.GetString(720171);
            item.obj.FindChild("Statelabel").GetComponent<UILabel>().color = Color.green;
            item.state = 2;
        }
        else if (type == 3)
        {
            item.obj.FindChild("Statelabel").GetComponent<UILabel>().text = UnitySingleton<DataManager>.Instance.GetString(710581);
            item.obj.FindChild("Statelabel").GetComponent<UILabel>().color = Color.red;
            item.state = 2;
        }
    }

    //注册UI对应的事件
    public override void OnUIEvent(string name, EUIEvent uiEvent)
    {

        // Row names come from the clone loop in ShowMain, and only a row in state 2 sends a claim,
        // carrying the tier's actionid and the row's level.
        if (name.StartsWith("item"))//物品列表点击
        {
            GrowUpItem temp = getobj(name);
            if (temp == null)
                return;
            if (temp.state == 2)
            {
                UnitySingleton<NetManager>.Instance.SendGetAward(actionid, temp.level);
            }
        }
        if (name.StartsWith("Btn"))
        {
            // Takes the text after "Btn", so "Btn2" parses to 2 and shows tier 2 of table 22 with
            // slot 1 highlighted. "Btn_Buy" fails to parse and falls through to the switch.
            string s = name.Substring(3);
            int result = 0;
            if (int.TryParse(s, out result))
            {
                if (result < 4)
                {
                    ShowMain(22, result);
                    Changecheckbutton(result - 1);
                }
            }
        }
        switch (name)
        {
            case "Btn_Buy"://购买
                {
                    // Once any tier is known to be bought, a tip is shown instead of the purchase
                    // confirmation.
                    if (isPay)
                    {
                        UnitySingleton<UIManager>.Instance.ShowTip(0, UnitySingleton<DataManager>.Instance.GetString(620496));
                    }
                    else
                    {
                        string des = string.Format(UnitySingleton<DataManager>.Instance.GetString(710680), curmoney.ToString());
                        UnitySingleton<UIManager>.Instance.CreateTip(false, 710680, des, this);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Rebuilds all three labels without markup, then wraps the return text of slot cur in colour
    /// markup. For example, cur 1 highlights Btn2, and cur 3 or above highlights none.
    /// </summary>
    void Changecheckbutton(int cur)
    {
        for (int i = 0; i < 3; i++)
        {
            getstonelabel[i].text = getstoneText[i] + "    " + payStateText[i];
        }
        if (cur < 3)
        {
            getstonelabel[cur].text = "[17e317]" + getstoneText[cur] + "[-]    " + payStateText[cur];
        }
    }

    //注册UI提示框回调
    public override void OnCheckMessageTips(int type, bool bCheck, EBtnType btnType)
    {
        if (btnType == EBtnType.OK)
        {

        }
    }

    //注册UI确认框回调
    //index: 对应打开给定框的index参数 btnType:按下框的按键类型
    public override void OnMessageBox(int index, EBtnType btnType)
    {
        // The OK button sends a claim for the tier on show without a level.
        if (btnType == EBtnType.OK)
        {
            UnitySingleton<NetManager>.Instance.SendGetAward(actionid);
        }
    }


    public override void OnUIEvent(GameObject obj, EUIEvent uiEvent)
    {
        // The parent of a clicked "Goods" widget is a grid row, so its name finds the matching
        // itemlist entry for the goods tip.
        if (obj.name.Equals("Goods"))
        {
            string name = obj.transform.parent.name;
            GrowUpItem temp = getobj(name);
            if (temp == null)
                return;
            GoodsData item = UnitySingleton<GoodsManager>.Instance.GetGoods(temp.index);
            if (item != null)
            {
                UnitySingleton<UIManager>.Instance.ShowGoodsTips(item, ShowType.SHOW_OTHER);
            }
        }

    }

    /// <summary>
    /// Linear search by object name. It returns null for a name not in itemlist, such as a hidden
    /// row left over from a larger tier.
    /// </summary>
    GrowUpItem getobj(string str)
    {
        foreach (int key in itemlist.Keys)
        {
            if (itemlist[key].obj.name.Equals(str))
            {
                return itemlist[key];
            }
        }
        return null;
    }

    public override void Hide()
    {
        base.Hide();
    }
}
