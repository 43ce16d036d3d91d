/*
 * Shows one day of a thirty-entry login reward list: a title with an English ordinal, one of three
 * claim-state buttons and up to seven reward icons. setData runs Init, which activates the row
 * each time and finds the widgets once. It then reads the day's state from DataManager and fills
 * the slots and goodsDataList in step. Clicks on an icon open a goods tip for the matching list
 * entry, and btn_Get sends a claim request with the caller's welfare type.
 */
using UnityEngine;
using com.game.proto;
using com.game;
using System.Collections.Generic;

public class ContinuedThirtyDayItem : UIController
{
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
    /// Created with the instance and cleared on each setData call, so it only ever matches the
    /// slots of the last call.
    /// </summary>
    private List<GoodsData> goodsDataList = new List<GoodsData>();
    private string DayCount = string.Empty;
    //个人静态数据
    public ThirtyReward thirtyMyReward;
    public int dayType;

    private bool bInit = false;

    private void Init()
    {
        // Runs before the bInit guard, so every setData call reactivates the row, not just the
        // first one.
        this.gameObject.SetActive(true);
		if (bInit)
			return;
        bInit = true;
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
            // Children reward/goodIcon00 to reward/goodIcon06 must exist; FindChild results are
            // used without a check.
            rewardObjs[i] = this.transform.FindChild("reward/goodIcon0" + i).gameObject;
            goodIcons[i] = rewardObjs[i].transform.FindChild("icon").GetComponent<UISprite>();
            goodKuangs[i] = rewardObjs[i].transform.FindChild("bg").GetComponent<UISprite>();
            good_reNums[i] = rewardObjs[i].transform.FindChild("num").GetComponent<UILabel>();
        }
    }

    public void setData(ThirtyReward Reward, int itemType)
    {
        Init();
        goodsDataList.Clear();
        dayType = itemType;
        thirtyMyReward = Reward;
        int dayValue = DataManager.Instance.GetThirtyRewardDayValue(Reward.DayID);
        // Days 1–3 and 21–23 get st, nd and rd; every other day gets th.
        if (Reward.DayID % 10 == 1 && Reward.DayID != 11)
            DayCount = "st";
        else if (Reward.DayID % 10 == 2 && Reward.DayID != 12)
            DayCount = "nd";
        else if (Reward.DayID % 10 == 3 && Reward.DayID != 13)
            DayCount = "rd";
        else
            DayCount = "th";
        // For example, DayID 22 gives 22 % 10 = 2 and is not 12, so the title reads 22nd, while
        // DayID 12 reads 12th.
        label_dayTittle.text = Reward.DayID.ToString()+DayCount;
        // dayValue 1, 2 and 0 each show exactly one of the three buttons; any other value hides
        // all of them.
        btn_GetObj.SetActive(dayValue == 1);
        btn_NotGetObj.SetActive(dayValue == 2);
        btn_canotObj.SetActive(dayValue == 0);

        // Slots at or past GetAllRewardNum are hidden and add no entry, so list index and slot
        // index match for every filled slot.
        int allRewardNum = Reward.GetAllRewardNum();
        for (int i = 0; i < rewardNum; i++)
        {
            if (i >= allRewardNum)  //奖励复用不到位，先隐藏多余的奖励
            {
                rewardObjs[i].SetActive(false);
                continue;
            }
            // goodsDataList gets one entry per slot, in slot order; unresolved goods hide the slot.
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
        // The digits after goodIcon give the slot, e.g. goodIcon05 gives 5. Indices past the list
        // are ignored, and a null entry is still passed to ShowGoodsTips.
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
                    // dayType comes from the caller of setData and DayID from the stored reward,
                    // so setData must run before a click.
                    NetManager.Instance.SendReqGetWelfareMessage(dayType, thirtyMyReward.DayID);  //领取奖励发送消息
                    break;
            }
        }
    }
}
