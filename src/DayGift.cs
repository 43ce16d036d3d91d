/*
 * Shows one charge reward entry: a description, a claim counter, up to three tier buttons and four
 * goods slots. open calls Show, which finds the widgets once through InitComponent and loads two
 * textures, stores the type and calls SetLoadItem with tier 1. SetLoadItem clears the slots, fills
 * them from the shared reward list and the player's occupation list, and sets actionid from the
 * entry. A tier button reloads the stored type with another tier. A goods click reads the model id
 * back from the slot name and shows its tips. A claim click sends actionid to the server, and
 * UpdateInfor refreshes the counter afterwards.
 */
using com.game;
using com.game.Public.Message;
using UnityEngine;

public class DayGift : UIWindow
{
    /// <summary>
    /// Four slots; they must match the Goods1 to Goods4 children found in InitComponent.
    /// </summary>
    private Transform[] goodlist = new Transform[4];
    /// <summary>
    /// Reward model id shown in each slot. SetLoadItem sets it back to 0 before every fill.
    /// </summary>
    int[] indexlist = new int[4];
    /// <summary>
    /// ID of the last entry SetLoadItem read. It stays 0 until a non-empty entry is loaded, and
    /// OnUIEvent sends no claim while it is 0.
    /// </summary>
    int actionid;
    bool bInit;
    private  UILabel TimeLabel, DescLabel, BottomDescLabel, NumLabel, MoneyLabel;
    private  Transform MoneyIcon,paybutton;
    private  UISprite Btn_Get;
    private  UITexture uiTexture;
    private UITexture m_uiDayGiftTexture;
    private UISprite BtnReward01, BtnReward02, BtnReward03;
    /// <summary>
    /// Number of reward tiers of the last entry read. It decides how many tier buttons appear.
    /// </summary>
    private int rewardCount;
    /// <summary>
    /// Type index given to open. The tier buttons pass it back into SetLoadItem.
    /// </summary>
    private int currType;
    public DayGift()
    {

    }
    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// Runs its body only once. The loop's i runs from 1 to 4, filling slots 0 to 3 from Goods1 to
    /// Goods4. The three tier buttons start hidden by turning off their parent objects.
    /// </summary>
    void InitComponent()
    {
        if(!bInit)
        {
            bInit = true;
            TimeLabel = transform.FindChild("TopInfo/TimeLabel").GetComponent<UILabel>();
            DescLabel = transform.FindChild("TopInfo/DescLabel").GetComponent<UILabel>();
            uiTexture = transform.FindChild("TopInfo/texture").GetComponent<UITexture>();
            BottomDescLabel = transform.FindChild("DescLabel").GetComponent<UILabel>();
            NumLabel = transform.FindChild("TopInfo/NumLabel").GetComponent<UILabel>();
            MoneyLabel = transform.FindChild("TopInfo/MoneyLabel").GetComponent<UILabel>();
            MoneyIcon = transform.FindChild("TopInfo/MoneyIcon");
            Btn_Get = transform.FindChild("Btn_GetRward/bg").GetComponent<UISprite>();
            paybutton = transform.FindChild("Btn_GoPay");
            m_uiDayGiftTexture = transform.FindChild("texture").GetComponent<UITexture>();
            for (int i = 1; i < 5; i++)
            {
                goodlist[i - 1] = transform.FindChild("Goods" + i.ToString());
            }
            BtnReward01 = transform.FindChild("BtnReward01/bg").GetComponent<UISprite>();
            BtnReward01.gameObject.transform.parent.gameObject.SetActive(false);
            BtnReward02 = transform.FindChild("BtnReward02/bg").GetComponent<UISprite>();
            BtnReward02.gameObject.transform.parent.gameObject.SetActive(false);
            BtnReward03 = transform.FindChild("BtnReward03/bg").GetComponent<UISprite>();
            BtnReward03.gameObject.transform.parent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// base.Show runs before InitComponent, and the textures are loaded only once, while mainTexture
    /// is still null.
    /// </summary>
    public override void Show()
    {
        base.Show();
        this.InitComponent();
        if(uiTexture.mainTexture == null)
        {
           StartCoroutine(Helper.SetTexture("Chongzhi00",uiTexture));
        }
        if(m_uiDayGiftTexture.mainTexture == null)
        {
            StartCoroutine(Helper.SetTexture("xunbao", m_uiDayGiftTexture));
        }

    }

    public override void Hide()
    {
        base.Hide();
    }

    public void open(int index)
    {
        // Show must come first, because SetLoadItem uses the widgets found by InitComponent.
        this.Show();
        currType = index;
        SetLoadItem(index,1);
        // Index 27 hides the first tier button even after SetLoadItem turned it on.
        if (index == 27)
        {
            BtnReward01.gameObject.transform.parent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Index is 1-based into ChargemoneyTable, and id picks the reward tier. When the table holds
    /// several entries, the last one iterated sets item, actionid and rewardCount. An empty table
    /// leaves item.ID at 0, so nothing below it is drawn.
    /// </summary>
    void SetLoadItem(int index,int id)
    {
        // Clears the model ids, icons, counts and names of the previous tier before the slots are
        // filled again.
        for(int i = 0; i < indexlist.Length; i++)
        {
            indexlist[i] = 0;
            goodlist[i].name = "Goods" + (i + 1);
            goodlist[i].FindChild("Icon").GetComponent<UISprite>().spriteName = "ZB_empty";
            goodlist[i].FindChild("levelIcon").GetComponent<UISprite>().spriteName = "Goods_white";
            goodlist[i].FindChild("NumLabel").GetComponent<UILabel>().text = string.Empty;
        }
        // A blank Chargemoney has ID 0. If the loop finds no entries, the check below skips all
        // drawing.
        Chargemoney item = new Chargemoney();
        foreach (int key in UnitySingleton<DataManager>.Instance.ChargemoneyTable[index-1].Keys)
        {
            // The tier is applied to each entry before its reward count and lists are read below
            // and after the loop.
            UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].SetShowNormalRewardListIndex(id);
            item = UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key];
            showtimelimitlabel(UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key]);
            actionid = UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].ID;
            rewardCount = UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].GetRewardListCount();
        }
        // Hides the tier buttons, then turns on as many as there are reward tiers. A count above 3
        // shows none.
        BtnReward01.gameObject.transform.parent.gameObject.SetActive(false);
        BtnReward02.gameObject.transform.parent.gameObject.SetActive(false);
        BtnReward03.gameObject.transform.parent.gameObject.SetActive(false);
        switch (rewardCount)
        {
            case 1:
                BtnReward01.gameObject.transform.parent.gameObject.SetActive(true);
                break;
            case 2:
                BtnReward01.gameObject.transform.parent.gameObject.SetActive(true);
                BtnReward02.gameObject.transform.parent.gameObject.SetActive(true);
                break;
            case 3:
                BtnReward01.gameObject.transform.parent.gameObject.SetActive(true);
                BtnReward02.gameObject.transform.parent.gameObject.SetActive(true);
                BtnReward03.gameObject.transform.parent.gameObject.SetActive(true);
                break;
        }
        // Indexes 9 and 10 hide every tier button, whatever the tier count.
        if (index == 10 || index == 9)
        {
            BtnReward01.gameObject.transform.parent.gameObject.SetActive(false);
            BtnReward02.gameObject.transform.parent.gameObject.SetActive(false);
            BtnReward03.gameObject.transform.parent.gameObject.SetActive(false);
        }
        if (item.ID!=0)
        {
            DescLabel.text = UnitySingleton<DataManager>.Instance.GetString(item.qDescribe);
            Player MainPlayer = UnitySingleton<PlayerManager>.Instance.GetMainPlayer();
            if (MainPlayer!=null)
            {
                // Shows claimed times over the limit, such as 1/3. Once the claimed count reaches
                // the limit, the grey-suffixed sprite is used.
                NumLabel.text = item.ReGetRewards.ToString() + "/" + item.qGetRewardTimes.ToString();
                if(item.ReGetRewards >= item.qGetRewardTimes)
                {
                    Btn_Get.spriteName = "SK__button5hb";
                }
                else
                {
                    Btn_Get.spriteName = "SK__button5";
                }
                // Types 9 and 27 show the pay button, and every other type hides it. Type 9 ends
                // the money text with "￥" and keeps the icon hidden.
                if (item.type == 9 || item.type == 27)
                {
                    paybutton.gameObject.SetActive(true);
                    MoneyIcon.gameObject.SetActive(false);
                    if (item.type == 9)
                    {
                        BottomDescLabel.text = UnitySingleton<DataManager>.Instance.GetString(611021);
                        MoneyLabel.text = UnitySingleton<DataManager>.Instance.GetString(710591) + MainPlayer.GetChargemoneyTotalNumber(index).ToString() + "￥";
                    }
                    else
                    {
                        Helper.LogError("活动充值档位值" + item.money + "*****************活动次数" + item.qGetRewardTimes);
                        BottomDescLabel.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(611022), item.money, item.qGetRewardTimes);
                        MoneyLabel.text = UnitySingleton<DataManager>.Instance.GetString(710591) + MainPlayer.GetChargemoneyTotalNumber(index).ToString();
                        MoneyIcon.gameObject.SetActive(true);
                        // Puts the icon 10 units right of the label text's end. For example, a
                        // text width of 120 and a label x of -50 give x = 80, at a fixed y of 105.
                        float x = MoneyLabel.GetSizeX(MoneyLabel.text) + MoneyLabel.transform.localPosition.x + 10;
                        MoneyIcon.localPosition = new Vector3(x, 105, MoneyIcon.localPosition.z);
                    }
                }
                else
                {
                    paybutton.gameObject.SetActive(false);
                    MoneyLabel.text = UnitySingleton<DataManager>.Instance.GetString(710590)+ MainPlayer.GetChargemoneyTotalNumber(index).ToString();
                    BottomDescLabel.text = UnitySingleton<DataManager>.Instance.GetString(611021);
                    MoneyIcon.gameObject.SetActive(true);
                    float x = MoneyLabel.GetSizeX(MoneyLabel.text) + MoneyLabel.transform.localPosition.x + 10;
                    MoneyIcon.localPosition = new Vector3(x, 105, MoneyIcon.localPosition.z);
                }
            }


            ShowTheButton(item);
            int itemlistcount = goodlist.Length;
            int showitemcount = 0;
            // The occupation value is used as an index into ShowNormalRewardList. Index 0 there is
            // the shared list.
            int occupation = UnitySingleton<PlayerManager>.Instance.GetMainPlayer().byOccupation;

            // slotIndex counts slots across both lists. Anything past the four slots is skipped but
            // still counted.
            int slotIndex = 0;
            // The shared list at index 0 and the occupation list show only when the occupation
            // has its own entry.
            if(occupation< item.ShowNormalRewardList.Count)
            {
                showitemcount = item.ShowNormalRewardList[0].Count;
            }
            for (int j=0;j< showitemcount;j++)
            {
                if (slotIndex < itemlistcount)
                {
                    loaditem(slotIndex, item.ShowNormalRewardList[0][j]);
                    indexlist[slotIndex] = item.ShowNormalRewardList[0][j].rewardModelId;
                }
                slotIndex++;

            }
            // The occupation rewards continue from where the shared ones stopped. For example, 3
            // shared rewards fill slots 0 to 2, the first occupation reward takes slot 3, and a
            // second one is skipped.
            showitemcount = occupation < item.ShowNormalRewardList.Count ? item.ShowNormalRewardList[occupation ].Count : 0;
            for (int j = 0; j < showitemcount ; j++)
            {
                if (slotIndex < itemlistcount)
                {
                    loaditem(slotIndex, item.ShowNormalRewardList[occupation][j]);
                    Helper.LogError("order:"+slotIndex);
                    indexlist[slotIndex] = item.ShowNormalRewardList[occupation][j].rewardModelId;
                }
                slotIndex++;
            }

        }

    }

    /// <summary>
    /// Renames the slot to "Goods" plus the model id, so OnUIEvent can read the id back from the
    /// clicked name. Unknown goods leave the slot empty, as SetLoadItem cleared it.
    /// </summary>
    private void loaditem(int index,RewardData rgood)
    {
        // Indexes past the four slots are ignored.
        if (index < this.goodlist.Length)
        {
            GoodsData goods = UnitySingleton<GoodsManager>.Instance.GetGoods(rgood.rewardModelId);
            if (goods != null)
            {
                this.goodlist[index].transform.FindChild("Icon").GetComponent<UISprite>().spriteName = goods.IconName;
                this.goodlist[index].transform.FindChild("levelIcon").GetComponent<UISprite>().spriteName = UnitySingleton<GoodsManager>.Instance.GetLevelIconName(goods.Quality);
                this.goodlist[index].transform.FindChild("NumLabel").GetComponent<UILabel>().text = rgood.rewardNum.ToString();
                this.goodlist[index].transform.name = "Goods" + rgood.rewardModelId.ToString();
            }
        }
    }

    /// <summary>
    /// When IsOnDate holds for the last period's close time, TimeLabel is left unchanged, not
    /// cleared. Otherwise, if it holds for the first period's open time, the full period text is
    /// shown. With several entries, the last one that qualifies wins.
    /// </summary>
    void showtimelimitlabel(Chargemoney item)
    {
        int count = item.OpenCloseTimeTotal.Count;
        if(count>0)
        {
            if (MySingleton<Helper>.Instance.IsOnDate (item.OpenCloseTimeTotal[count-1].CloseTime))
            {
                return;
            }
            if (MySingleton<Helper>.Instance.IsOnDate(item.OpenCloseTimeTotal[0].OpenTime))
            {
                TimeLabel.text = MySingleton<Helper>.Instance.ShowActivityTime(item.OpenCloseTimeTotal, false);
            }
        }
    }
    /// <summary>
    /// Refreshes only the counter and the claim sprite, not the slots. NumLabel must already be
    /// found, so InitComponent has to have run.
    /// </summary>
    public void UpdateInfor(Chargemoney item)
    {
        ShowTheButton(item);
        NumLabel.text = item.ReGetRewards.ToString() + "/" + item.qGetRewardTimes.ToString();
        if (item.ReGetRewards >= item.qGetRewardTimes)
        {
            Btn_Get.spriteName = "SK__button5hb";
        }
        else
        {
            Btn_Get.spriteName = "SK__button5";
        }
    }
    /// <summary>
    /// Picks the claim sprite by comparing claimed times with the limit. Btn_Get is found here if
    /// it is still null, so this also works before InitComponent.
    /// </summary>
    void ShowTheButton(Chargemoney item)
    {
        Player MainPlayer = UnitySingleton<PlayerManager>.Instance.GetMainPlayer();
        int Count = MainPlayer.GetChargemoneyTotalNumber(item.type);
        if(Btn_Get == null)
        {
            Btn_Get = transform.FindChild("Btn_GetRward/bg").GetComponent<UISprite>();
        }
        Helper.LogError(""+item.ReGetRewards +"  "+ item.qGetRewardTimes);
        if (item.ReGetRewards >= item.qGetRewardTimes)
        {
            Btn_Get.spriteName = "SK__button5hb";
        }
        else
        {
            Btn_Get.spriteName = "SK__button5";
        }
    }

    /// <summary>
    /// Every event type reaches this method, so a slot responds to any event, not only clicks.
    /// </summary>
    public override void OnUIEvent(string name, EUIEvent uiEvent)
    {
        if (name.StartsWith("Goods"))
        {
            // Drops the five-letter "Goods" prefix. For example, "Goods1001" parses to 1001, and a
            // name with no number after the prefix does nothing.
            string goodsID = name.Substring(5);
            int intgoodsID = 0;
            if (int.TryParse(goodsID, out intgoodsID))
            {
                GoodsData goods = UnitySingleton<GoodsManager>.Instance.GetGoods(intgoodsID);
                if (goods != null)
                {
                    UnitySingleton<UIManager>.Instance.ShowGoodsTips(goods, ShowType.SHOW_OTHER);
                }
            }
            return;
        }
        switch (name)
        {
            case "Btn_GetRward":
                // A 0 actionid means no entry has been loaded, so no request is sent.
                if(actionid!=0)
                {
                    UnitySingleton<NetManager>.Instance.SendGetAward(actionid);
                    Helper.LogError("请求获取奖励" + actionid.ToString());
                }
                break;
            case "Btn_GoPay":
                UnitySingleton<NetManager>.Instance.SendReqVIPInfoMessage(true);
                break;
            // Each tier button reloads the same type with its own tier, which also clears and
            // refills the slots.
            case "BtnReward01":
                SetLoadItem(currType, 1);
                break;
            case "BtnReward02":
                SetLoadItem(currType, 2);
                break;
            case "BtnReward03":
                SetLoadItem(currType, 3);
                break;
        }

    }
}
