/*
 * Shows one day of a login reward list: a day title, one of three claim-state buttons and up to
 * seven reward icons. It answers clicks with goods tips or a claim request. setData calls Init to
 * find the widgets once, asks DataManager for the day's state, then fills the reward slots while
 * building goodsDataList. _OnClick reads that list by the digits in the clicked icon's name, so
 * the list has to stay aligned with the slots.
 */
using UnityEngine;
using com.game.proto;
using com.game;
using System.Collections.Generic;

public class ContinuedDayItem : UIController
{
    /// <summary>
    /// Fixed slot count; Init looks up reward/goodIcon00 to reward/goodIcon06, so the prefab must
    /// have all seven of these children.
    /// </summary>
    private const int rewardNum = 7;
    private UILabel label_dayTittle;
    private GameObject btn_GetObj;
    private GameObject btn_NotGetObj;
    private GameObject btn_canotObj;
    private GameObject[] rewardObjs;
    private UISprite[] goodIcons;
    private UISprite[] goodKuangs;
    private UILabel[] good_reNums;
    /// <summary>
    /// Ordinal suffix for the day title, rebuilt on every setData call.
    /// </summary>
    private string ShowDayCount = string.Empty;

    private List<GoodsData> goodsDataList;

    //个人静态数据
    public WelfareSevenReward loginMyReward;
    /// <summary>
    /// Welfare type from the caller, passed back unchanged in the claim request.
    /// </summary>
    public int dayType;

    private bool bInit = false;

    private void Init()
    {
        if (bInit)
            return;
        bInit = true;
        goodsDataList = new List<GoodsData>();
        label_dayTittle = this.transform.FindChild("label_dayTittle").GetComponent<UILabel>();
        btn_GetObj = this.transform.FindChild("btn_Get").gameObject;
        btn_NotGetObj = this.transform.FindChild("btn_notGet").gameObject;
        btn_canotObj = this.transform.FindChild("btn_canot").gameObject;
        rewardObjs = new GameObject[rewardNum];
        goodIcons = new UISprite[rewardNum];
        goodKuangs = new UISprite[rewardNum];
        good_reNums = new UILabel[rewardNum];
        for (int i = 0; i < rewardNum; i++)
        {
            rewardObjs[i] = this.transform.FindChild("reward/goodIcon0" + i).gameObject;
            goodIcons[i] = rewardObjs[i].transform.FindChild("icon").GetComponent<UISprite>();
            goodKuangs[i] = rewardObjs[i].transform.FindChild("bg").GetComponent<UISprite>();
            good_reNums[i] = rewardObjs[i].transform.FindChild("num").GetComponent<UILabel>();
        }
    }

    public void setData(WelfareSevenReward Reward, int itemType)
    {
        Init();
        // Clearing first stops entries from an earlier call from shifting the slot indices that
        // clicks read.
        goodsDataList.Clear();
        dayType = itemType;
        loginMyReward = Reward;
        int dayValue = DataManager.Instance.GetSevenRewardDayValue(Reward.DayID);
        // Only days 1, 2 and 3 get st, nd and rd; any other DayID, including 21 or 22, gets th.
        // For example, day 7 shows 7th and day 22 shows 22th.
        if (Reward.DayID == 1)
            ShowDayCount = "st";
        else if(Reward.DayID == 2)
            ShowDayCount = "nd";
        else if (Reward.DayID == 3)
            ShowDayCount = "rd";
        else
            ShowDayCount = "th";
        label_dayTittle.text = Reward.DayID.ToString()+ ShowDayCount;
        // dayValue 1 shows btn_Get, 2 shows btn_notGet and 0 shows btn_canot; any other value
        // hides all three. Only btn_Get sends a request.
        btn_GetObj.SetActive(dayValue == 1);
        btn_NotGetObj.SetActive(dayValue == 2);
        btn_canotObj.SetActive(dayValue == 0);

        int allRewardNum = Reward.GetAllRewardNum();
        // Slots at or past GetAllRewardNum are hidden and add no list entry, so the list holds at
        // most the smaller of that count and seven.
        for (int i = 0; i < rewardNum; i++)
        {
            if (i >= allRewardNum)  //奖励复用不到位，先隐藏多余的奖励
            {
                rewardObjs[i].SetActive(false);
                continue;
            }
            // goodsDataList gets one entry per slot, in slot order, so a click on slot i reads entry
            // i; a slot whose goods do not resolve is hidden.
            RewardData _rewardData = Reward.GetRewardData(i);
            if (_rewardData != null)
            {
                GoodsData _goodsData = GoodsManager.Instance.GetGoods(_rewardData.rewardModelId);
                goodsDataList.Add(_goodsData);
                rewardObjs[i].SetActive(_goodsData != null);
                if (_goodsData != null)
                {
                    goodIcons[i].spriteName = _goodsData.IconName;
                    goodKuangs[i].spriteName = GoodsManager.Instance.GetLevelIconName(_goodsData.Quality);
                    good_reNums[i].text = _rewardData.rewardNum.ToString();
                }
            }
            else //隐藏空缺的物品icon
            {
                goodsDataList.Add(null);
                rewardObjs[i].SetActive(false);
            }
        }
    }

    public override void OnUIEvent(string name, EUIEvent uiEvent)
    {
        base.OnUIEvent(name, uiEvent);
        switch (uiEvent)
        {
            case EUIEvent.OnClick:
                _OnClick(name);
                break;
        }
    }

    private void _OnClick(string name)
    {
        // Icon children are named goodIcon0 plus the slot, so goodIcon03 leaves 03, which parses
        // as 3. The Count check drops indices past the filled entries, and an entry can be null
        // when its goods did not resolve.
        if (name.StartsWith("goodIcon"))
        {
            name = name.Replace("goodIcon", string.Empty);
            int id = 0;
            if (int.TryParse(name, out id))
            {
                if (goodsDataList.Count > id)
                {
                    UIManager.Instance.ShowGoodsTips(goodsDataList[id], ShowType.SHOW_OTHER);
                }
            }
        }
        else
        {
            switch (name)
            {
                case "btn_Get":
                    NetManager.Instance.SendReqGetWelfareMessage(dayType, loginMyReward.DayID);  //领取奖励发送消息
                    break;
            }
        }
    }

}
