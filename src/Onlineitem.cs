/*
 * Shows one online-time reward: either a countdown until it can be claimed or a claim or claimed
 * button, plus up to two reward icons. SetOnlineData stores the reward and the seconds already
 * online, takes the claim state from DataManager, and fills the slots and goodsDataList in step.
 * Update then counts the online time up once per second while the state is 0. When the required
 * time is reached, it switches the row to claimable locally, without asking DataManager again.
 * Clicks open goods tips or send a claim request with welfare type 1.
 */
using UnityEngine;
using com.game.proto;
using com.game;
using System.Collections.Generic;

public class Onlineitem : UIController
{
    
    /// <summary>
    /// Two slots, found as reward/good00 and reward/good01.
    /// </summary>
    private const int REWARDNUM = 2;


    private GameObject[] rewardsObj;
    private UISprite[] rewardIcons;
    private UISprite[] rewardbgs;
    private UILabel[] rewardlabels;
    private UILabel label_tittle;
    private UILabel label_reftime;
    private GameObject btn_gotObj;
    private GameObject btn_cangetObj;
    private GameObject descObj;
    private List<GoodsData> goodsDataList = new List<GoodsData>();

    //个人静态数据
    public OnlineReward onlineMyReward;
    private int dayvalue;//0为时间未到，1为领取奖励，2为已经领取

    /// <summary>
    /// Seconds online, taken from SetOnlineData and advanced by Update; the countdown is DayTime
    /// minus this value.
    /// </summary>
    private int myDayOnlineTime;

    private bool bInit = false;
    /// <summary>
    /// Fraction of a second gathered from frame times between increments of myDayOnlineTime.
    /// </summary>
    private float mytime = 0;
    private void Init()
    {
        if (bInit)
            return;
        bInit = true;
        rewardsObj = new GameObject[REWARDNUM];
        rewardIcons = new UISprite[REWARDNUM];
        rewardbgs = new UISprite[REWARDNUM];
        rewardlabels = new UILabel[REWARDNUM];
        for (int i = 0; i < REWARDNUM; i++)
        {
            rewardsObj[i] = this.transform.FindChild("reward/good0"+i).gameObject;
            rewardIcons[i] = rewardsObj[i].transform.FindChild("icon").GetComponent<UISprite>();
            rewardbgs[i] = rewardsObj[i].transform.FindChild("bg").GetComponent<UISprite>();
            rewardlabels[i] = rewardsObj[i].transform.FindChild("num").GetComponent<UILabel>();
        }
        label_tittle = this.transform.FindChild("desc/label_tittle").GetComponent<UILabel>();
        label_reftime = this.transform.FindChild("desc/label_reftime").GetComponent<UILabel>();
        btn_gotObj = this.transform.FindChild("btn_got").gameObject;
        btn_cangetObj = this.transform.FindChild("btn_canget").gameObject;
        descObj = this.transform.FindChild("desc").gameObject;
    }

    public void SetOnlineData(OnlineReward onlineReward, int dayOnlineTime)
    {
        Init();
        goodsDataList.Clear();
        onlineMyReward = onlineReward;
        myDayOnlineTime = dayOnlineTime;
        // 1 shows the claim button, 2 the claimed button and 0 the countdown text; any other value
        // hides all three and also keeps Update from counting.
        dayvalue = DataManager.Instance.GetOnlineRewardDayValue(onlineReward.DayID);

        btn_cangetObj.SetActive(dayvalue == 1);
        btn_gotObj.SetActive(dayvalue == 2);
        descObj.SetActive(dayvalue == 0);

        // Checks descObj's own flag, so the text is written even while the row itself is inactive.
        // Update rewrites the countdown once the row runs.
        if (descObj.activeSelf)
        {
            label_tittle.text = DataManager.Instance.GetString(onlineReward.DayTimeDesc);
            // Remaining seconds are DayTime minus the time already online, e.g. 600 − 420 = 180,
            // formatted by SetLastTimeShow with the argument 2.
            label_reftime.text = DataManager.Instance.GetString(720184) + " [ff0000]" + Helper.Instance.SetLastTimeShow(onlineReward.DayTime - dayOnlineTime, 2) + "[-]";
        }
            
        // Slots at or past GetAllRewardNum are hidden and add no entry, so filled slots keep list
        // index equal to slot index.
        int rewardNum = onlineReward.GetAllRewardNum();
        for (int i = 0; i < REWARDNUM; i++)
        {
            if (i >= rewardNum)  //奖励复用不到位，先隐藏多余的奖励
            {
                rewardsObj[i].SetActive(false);
                continue;
            }
            RewardData _rewardData = onlineReward.GetRewardData(i);
            if (_rewardData != null)
            {
                GoodsData _goodsData = GoodsManager.Instance.GetGoods(_rewardData.rewardModelId);
                // One entry per slot, so a click on slot i reads entry i; unknown goods hide the slot.
                goodsDataList.Add(_goodsData);
                rewardsObj[i].SetActive(_goodsData != null);
                if (_goodsData != null)
                {
                    rewardIcons[i].spriteName = _goodsData.IconName;
                    rewardbgs[i].spriteName = GoodsManager.Instance.GetLevelIconName(_goodsData.Quality);
                    rewardlabels[i].text = _rewardData.rewardNum.ToString();
                }
            }
            else //隐藏空缺的物品icon
            {
                goodsDataList.Add(null);
                rewardsObj[i].SetActive(false);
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
        if (name.StartsWith("good"))
        {
            // Removing good from good00 or good01 leaves 00 or 01, which parse as 0 or 1. Replace
            // removes every occurrence of good, not just the prefix.
            name = name.Replace("good", string.Empty);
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
                case "btn_canget":
                    // Online rewards send welfare type 1 here, while the day rows take the type
                    // from their caller.
                    NetManager.Instance.SendReqGetWelfareMessage(1, onlineMyReward.DayID);  //领取奖励发送消息
                    break;
            }
        }
    }

    void Update()
    {
        // Update runs every frame from the start, so nothing happens until SetOnlineData has
        // stored a reward.
        if (null == onlineMyReward)  return;
        if (dayvalue == 0)
        {
            mytime += UnityEngine.Time.deltaTime;
            // At most one second is added per frame; a long frame leaves mytime at 1 or more, and
            // the extra seconds are added on later frames.
            if (mytime >= 1)
            {
                // Subtracting 1 keeps the overshoot, so a frame ending at 1.03 s carries 0.03 s
                // toward the next second.
                mytime -= 1;
                myDayOnlineTime++;
            }
                
            int last = onlineMyReward.DayTime - myDayOnlineTime;
            // When time runs out, the row switches itself to claimable and hides the countdown.
            // Because dayvalue is no longer 0, Update stops counting after this frame.
            if (last <= 0)
            {
                last = 0;
                dayvalue = 1;
                btn_cangetObj.SetActive(dayvalue == 1);
                btn_gotObj.SetActive(dayvalue == 2);
                descObj.SetActive(dayvalue == 0);
            }
            // Still written on the frame that reaches zero, so the label ends at 0 even though
            // descObj is now hidden.
            label_reftime.text = DataManager.Instance.GetString(720184) + " [ff0000]" + Helper.Instance.SetLastTimeShow(last, 2) + "[-]";
        }
    }
}
