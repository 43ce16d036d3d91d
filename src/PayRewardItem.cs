/*
 * Fills one reward row of an activity list from a Chargemoney record: up to four reward icons, a
 * description label and a claim button whose sprite and text follow the record's isGetReward
 * state. SetData is the entry point. It lazily caches child widgets, resets all four slots, then
 * loads rewards and text, so ClearReward and LoadRewardData depend on Init having run first.
 * LoadRewardData stores the record's ID, claim state and VIP progress in fields that UpdateVipShow
 * and the click handler read later. Clicks on reward slots open goods tips, and the claim button
 * sends an award request only in claim state 2.
 */
using System.Collections.Generic;
using UnityEngine;

public class PayRewardItem : UIController
{
    /// <summary>
    /// Guards Init so the FindChild lookups run once per instance; it is set only after every
    /// widget has been cached.
    /// </summary>
    bool isInit = false;
    /// <summary>
    /// Four fixed slots found under List/Item0 to Item3; rewards past the fourth are dropped by the
    /// bounds check in SetReward.
    /// </summary>
    Transform[] rewardlist = new Transform[4];

    UILabel Desclabel = null; 
    UISprite btn_sp = null;
    UILabel btn_label = null;

    /// <summary>
    /// ID of the loaded record, sent with the award request; stays -1 until SetData runs.
    /// </summary>
    public int actionid = -1;
    int NowVipNum;
    /// <summary>
    /// NowVipNum, NeedVipNum and VipLevel are set only in the CelebrationOfAll branch of
    /// LoadRewardData and stay 0 otherwise; UpdateVipShow reads NeedVipNum and VipLevel.
    /// </summary>
    int NeedVipNum;
    int VipLevel;
    /// <summary>
    /// Copy of isGetReward, with values 0, 1 or 2 as marked in LoadRewardData; it picks the button
    /// look and whether a click claims.
    /// </summary>
    int gettype;

    #region Mono
    void Start()
    {
        
    }

    void Update()
    {
        
    }
    #endregion

    /// <summary>
    /// Looks up child widgets by fixed paths under this row's transform.
    /// </summary>
    private void Init()
    {
        if (!isInit)
        {
            Desclabel = transform.FindChild("namelabel").GetComponent<UILabel>();
            btn_sp = transform.FindChild("Btn_GetReward/bg").GetComponent<UISprite>();
            btn_label = transform.FindChild("Btn_GetReward/namelabel").GetComponent<UILabel>();

            for (int i = 0; i < 4; ++i)
            {
                rewardlist[i] = transform.FindChild("List/Item" + i.ToString());
            }
            isInit = true;
        }
    }

    /// <summary>
    /// Order matters: Init fills rewardlist before ClearReward touches it, and clearing first hides
    /// slots that a previous record used but this one does not.
    /// </summary>
    public void SetData(Chargemoney mobj, int type = 0)
    {
        Init();
        ClearReward();
        LoadRewardData(mobj, type);
    }

    #region ExtraUIBind
    // 如果是VIP等级同步界面显示
    public void UpdateVipShow(int num)
    {
        // Redraws progress text and button for a new count without reloading the record; if string
        // 750027 is empty nothing changes. Example: with NeedVipNum 5, num 7 shows green 5/5 and
        // num 3 shows plain 3/5.
        Init();
        if (UnitySingleton<DataManager>.Instance.GetString(750027) != string.Empty)
        {
            string format = UnitySingleton<DataManager>.Instance.GetString(750027);
            string progress = num.ToString() + "/" + NeedVipNum.ToString();
            string desc = string.Empty;

            // Reaching or passing the target clamps the display to need/need. The claim state then
            // picks the button: state 2 matches the default set just above, and state 1 overrides
            // it.
            if (num == NeedVipNum || num > NeedVipNum)
            {
                progress = NeedVipNum.ToString() + "/" + NeedVipNum.ToString();
                desc = string.Format(format, VipLevel, "[00ff00]" + progress + "[-]");
                //获取按钮设置
                btn_sp.spriteName = "SK__button5";
                btn_label.text = UnitySingleton<DataManager>.Instance.GetString(710191);

                if (gettype == 2)
                {
                    btn_sp.spriteName = "SK__button5";
                    btn_label.text = UnitySingleton<DataManager>.Instance.GetString(710191);
                }

                if (gettype == 1)
                {
                    btn_sp.spriteName = "SK__button5hb";
                    btn_label.text = UnitySingleton<DataManager>.Instance.GetString(710483);
                }

            }
            else
            {
                desc = string.Format(format, VipLevel, progress);
                //前往按钮设置
                btn_sp.spriteName = "SK__button5hb";
                btn_label.text = UnitySingleton<DataManager>.Instance.GetString(710191);                
            }
            Desclabel.text = desc;
            return;
        }
      
    }


    #endregion
    #region Event
    /// <summary>
    /// Only clicks are handled; any other UI event is ignored.
    /// </summary>
    public override void OnUIEvent(string name, EUIEvent uiEvent)
    {
        switch (uiEvent)
        {
            case EUIEvent.OnClick:
                _OnClick(name);
                break;
        }        
    }
    
    #endregion

    void _OnClick(string name)
    {
        int Itemindex = 0;
        // SetReward renames filled slots to Item plus the goods index, so a name like Item1024
        // parses to 1024 and opens that goods' tips; the Btn_GetReward switch below still runs for
        // every click.
        if (name.StartsWith("Item") && int.TryParse(name.Substring(4), out Itemindex))
        {
            GoodsData data = UnitySingleton<GoodsManager>.Instance.GetGoods(Itemindex);
            if (data != null)
            {
                UnitySingleton<UIManager>.Instance.ShowGoodsTips(data, ShowType.SHOW_OTHER);
            }
        }


        switch (name)
        {
            case "Btn_GetReward":
                // The award request goes out only in claim state 2; in other states the button
                // does nothing when clicked.
                if (gettype == 2)
                {
                    UnitySingleton<NetManager>.Instance.SendGetAward(actionid);
                    Helper.LogError("领取条件未达到给予相关提示，达到条件请求获得物品" + actionid);
                }
                break;
        }    
    }

    /// <summary>
    /// Restores default slot names and hides the count, quality frame and icon of all four slots.
    /// </summary>
    void ClearReward()
    {
        for (int i = 0; i < 4; ++i)
        {
            rewardlist[i].name = "Item" + i.ToString();
            rewardlist[i].FindChild("namelabel").gameObject.SetActive(false);
            rewardlist[i].FindChild("bg_lv").gameObject.SetActive(false);
            rewardlist[i].FindChild("good").gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// An unknown goods ID, or an index of 4 or more, leaves the slot hidden. Renaming the slot is
    /// what lets _OnClick find the goods again.
    /// </summary>
    void SetReward(int index, int id, int num)
    {
        GoodsData tempGD = UnitySingleton<GoodsManager>.Instance.GetGoods(id);
        if (tempGD == null)
        {
            return;
        }
        if (index < rewardlist.Length)
        {
            rewardlist[index].FindChild("namelabel").GetComponent<UILabel>().text = num.ToString();
            rewardlist[index].FindChild("bg_lv").GetComponent<UISprite>().spriteName = UnitySingleton<GoodsManager>.Instance.GetLevelIconName(tempGD.Quality);
            rewardlist[index].FindChild("good").GetComponent<UISprite>().spriteName = tempGD.IconName;
            rewardlist[index].name = "Item" + tempGD.GoodIndex;
            rewardlist[index].FindChild("namelabel").gameObject.SetActive(true);
            rewardlist[index].FindChild("bg_lv").gameObject.SetActive(true);
            rewardlist[index].FindChild("good").gameObject.SetActive(true);
        }
    }

    void LoadRewardData(Chargemoney item,int type)
    {
        // The occupation value selects which sub-list of ShowNormalRewardList supplies the second
        // batch of rewards.
        int occ = UnitySingleton<PlayerManager>.Instance.GetMainPlayer().byOccupation;

        int Num = 0;
        int index = 0;

        actionid = item.ID;
  
        gettype = item.isGetReward;

        #region 领取按钮设置
        //未领取状态
        if (gettype == 0)
        {

            btn_sp.spriteName = "SK__button5hb";
            btn_label.text = UnitySingleton<DataManager>.Instance.GetString(710191);

            // For CelebrationOfAll in the unclaimed state, the active sprite is shown once the VIP
            // count reaches the target, keeping the same label.
            if ((eActionType)type == eActionType.CelebrationOfAll)
            {
                if (item.q_vipNum >= item.q_vipNeedNum)
                {
                    btn_sp.spriteName = "SK__button5";
                    btn_label.text = UnitySingleton<DataManager>.Instance.GetString(710191);
                }
            }


        }
        //已领取
        if (gettype == 1)
        {
            btn_sp.spriteName = "SK__button5hb";
            btn_label.text = UnitySingleton<DataManager>.Instance.GetString(710483);

        }
        //可领取
        if (gettype == 2)
        {
            btn_sp.spriteName = "SK__button5";
            btn_label.text = UnitySingleton<DataManager>.Instance.GetString(710191);
        }

        #endregion



        #region 加载奖励
        // List 0 is loaded first, then the list at the occupation index, filling slots in order;
        // each batch is skipped unless occ is a valid index. Example: 2 rewards in list 0 and 3 in
        // list occ fill slots 0 to 3, and the fifth is dropped.
        if (occ < item.ShowNormalRewardList.Count)
        {
            Num = item.ShowNormalRewardList[0].Count;
        }
        for (int i = 0; i < Num; ++i)
        {
            SetReward(index, item.ShowNormalRewardList[0][i].rewardModelId, item.ShowNormalRewardList[0][i].rewardNum);
            index++;
        }

        Num = occ < item.ShowNormalRewardList.Count ? item.ShowNormalRewardList[occ].Count : 0;
        for (int i = 0; i < Num; ++i)
        {

            SetReward(index, item.ShowNormalRewardList[occ][i].rewardModelId, item.ShowNormalRewardList[occ][i].rewardNum);
            index++;
        }
        #endregion

        #region 加载描述
        // The record's own type chooses the description, while the type parameter only affected
        // the button above.
        switch ((eActionType)item.type)
        {
            case eActionType.PayEveryday:
            case eActionType.PayTotal:
            case eActionType.NewHorseDayPay:
            case eActionType.NewhorseAddUpPay:
                {
                    Desclabel.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(item.qDescribe), item.money.ToString());
                }
                break;
            case eActionType.CostEveryday:
            case eActionType.CostTotal:
            case eActionType.PropsConsume:
                {
                    // Example: curNum 30 against stone 100 shows a red 30 and 100; at 100 or more
                    // both placeholders show the target.
                    int curNum = UnitySingleton<PlayerManager>.Instance.GetMainPlayer().GetChargemoneyTotalNumber(item.type);
    
                    if (curNum>=item.stone)
                    {
                        Desclabel.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(item.qDescribe), item.stone.ToString(), item.stone.ToString());
                    }
                    else
                    {
                        Desclabel.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(item.qDescribe), "[ff0000]" + curNum.ToString() + "[-]", item.stone.ToString());
                    }
                }
                break;
            case eActionType.Level:
                {
                    int timelv = 0;
                    // A qTime that is not an integer leaves the label with whatever text it
                    // already had.
                    if (int.TryParse(item.qTime, out timelv))
                    {
                        Desclabel.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(item.qDescribe), timelv.ToString(), item.Lv.ToString());
                    }
                }
                break;
            case eActionType.Login:
                {
                    // The activity's open and close time is prefixed to the plain description
                    // string.
                    Desclabel.text = MySingleton<Helper>.Instance.ShowActivityTime(item.OpenCloseTime, true)+UnitySingleton<DataManager>.Instance.GetString(item.qDescribe);
                }
                break;
            case eActionType.ContinuityBuy:
            case eActionType.NewHorsePayByPay:
                {
                    Desclabel.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(item.qDescribe), item.money.ToString());
                }
                break;
            case eActionType.ContinuityCost:
                {
                    Desclabel.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(item.qDescribe), item.stone.ToString());
                }
                break;
            case eActionType.CelebrationOfAll:
                {
                    if (UnitySingleton<DataManager>.Instance.GetString(750027) != string.Empty)
                    {
                      string  format = UnitySingleton<DataManager>.Instance.GetString(750027);
                      string vipLevelText = item.q_vipLevel.ToString();
                      // Caching these values lets UpdateVipShow redraw the progress later without
                      // the record.
                      NowVipNum = item.q_vipNum;
                      NeedVipNum = item.q_vipNeedNum;
                      VipLevel = item.q_vipLevel;
                      string progress = NowVipNum.ToString()+ "/"+ NeedVipNum.ToString();
                      string desc = string.Empty;

                      if(item.q_vipNum == item.q_vipNeedNum || item.q_vipNum > item.q_vipNeedNum)
                      {
                          progress = item.q_vipNeedNum.ToString() + "/" + item.q_vipNeedNum.ToString();
                          desc = string.Format(format, vipLevelText, "[00ff00]"+progress+"[-]");
                      }
                      else
                      {
                          desc = string.Format(format, vipLevelText,progress);
                      }
                        
                        
                        Desclabel.text = desc;
                        return;
                    }
                }
                break;
        }
      
        #endregion

    }



}
