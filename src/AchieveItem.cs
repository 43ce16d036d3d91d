/*
 * Fills one achievement row from its config and the player's progress record, and turns a click on
 * its get button into an award request. SetAchieveData calls Init to find the child widgets once,
 * reads the progress record by achievement ID, and writes the name, condition and reward texts. It
 * then calls setGetOrFinish, which picks whether the button or the finished sprite shows. For type
 * 10 achievements the progress number is a bit set, which getIntCount counts before it is compared
 * with the maximum.
 */
using UnityEngine;
using com.game.proto;
using com.game;

public class AchieveItem : UIController
{
    private UISprite iconBg;
    private UISprite icon;
    private UILabel label_desc;
    private UILabel label_conditions;
    private UILabel label_conKey;
    private UILabel label_rewards;
    private UISprite finishedSpr;
    private GameObject btn_GetObj;

    //个人静态数据
    public AchInfo achMyInfo;
    //数据配置
    public AchievementInfo achievementMy;

    /// <summary>
    /// Guards Init so the child lookups run once per instance; each public entry point calls Init
    /// before touching a widget.
    /// </summary>
    private bool bInit = false;

    private void Init()
    {
        if (bInit)
            return;
        bInit = true;
        iconBg = this.transform.FindChild("goodIcon/bg").GetComponent<UISprite>();
        icon = this.transform.FindChild("goodIcon/icon").GetComponent<UISprite>();
        label_desc = this.transform.FindChild("desc/label_desc").GetComponent<UILabel>();
        label_conditions = this.transform.FindChild("desc/label_conditions").GetComponent<UILabel>();
        label_conKey = this.transform.FindChild("desc/label_conditionkey").GetComponent<UILabel>();
        label_rewards = this.transform.FindChild("Reward/label_rewards").GetComponent<UILabel>();
        finishedSpr = this.transform.FindChild("finished").GetComponent<UISprite>();
        btn_GetObj = this.transform.FindChild("btn_Get").gameObject;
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
        switch (name)
        {
            // achievementMy is set by SetAchieveData, so the row must be filled before this button
            // can send its request.
            case "btn_Get":
                NetManager.Instance.SendReqAchAwardMessage(achievementMy.AchType, achievementMy.AchID);  //领取奖励发送消息
                break;
        }
    }

    public void SetAchieveData(AchievementInfo achInfo)
    {
        Init();
        // The progress record is looked up by the same AchID as the config; the local shadows the
        // field until the next line stores it.
        AchInfo achMyInfo = DataManager.Instance.GetAchInfoByID(achInfo.AchID);
        this.achMyInfo = achMyInfo;
        this.achievementMy = achInfo;
        icon.spriteName = achInfo.Icon;
        label_desc.text = DataManager.Instance.GetString(achInfo.Name);
        label_conKey.text = DataManager.Instance.GetString(achInfo.DescID);
        // For type 10, finishNum holds one flag per bit, and the count of set bits 1 to AchMaxNum
        // replaces it in the record; e.g. finishNum 10 (bits 1 and 3) with AchMaxNum 5 becomes 2.
        if(achInfo.AchType == 10)
            achMyInfo.finishNum = getIntCount(achMyInfo.finishNum, 1, achInfo.AchMaxNum); // 特殊处理10
        // Reaching or passing the maximum shows a completed text from the string table; otherwise
        // progress shows as count / maximum, e.g. 2 / 5. Each text sits in NGUI color markup
        // closed by [-].
        if(achMyInfo.finishNum >= achInfo.AchMaxNum)
            label_conditions.text = "[17e317]"+DataManager.Instance.GetString(720179)+"[-]";
        else
            label_conditions.text = "[ff0000]" + achMyInfo.finishNum + " / " + achInfo.AchMaxNum + "[-]";
        label_rewards.text = DataManager.Instance.GetString(achInfo.AchRewardStrID);
        setGetOrFinish();
    }

    /// <summary>
    /// Three states: not finished shows the Dacheng2 sprite, finished but unclaimed shows only the
    /// button, and finished and claimed shows the Dacheng sprite. A time counts as set only when it
    /// is above zero.
    /// </summary>
    private void setGetOrFinish()
    {
        if (achMyInfo.finishTime > 0)//领取已经完成
        {
            if (achMyInfo.awardTime > 0) //奖励已经领取
            {
                btn_GetObj.SetActive(false);
                finishedSpr.spriteName = "Dacheng";
                finishedSpr.gameObject.SetActive(true);
            }
            else //未领取，显示新领取
            {
                btn_GetObj.SetActive(true);
                finishedSpr.gameObject.SetActive(false);
            }
        }
        else //进度未完成
        {
            btn_GetObj.SetActive(false);
            finishedSpr.spriteName = "Dacheng2";
            finishedSpr.gameObject.SetActive(true);
        }
    }
    //十个bit位每位代表一种日常是否达成
    public static bool checkIntFlag(int src, int index)
    {
        // For example, src 10 (binary 1010) with index 3 gives 10 & 8 = 8, so the result is true.
        // C# masks an int shift count to five bits, so index 32 tests bit 0 again.
        return (src & (1 << index)) != 0;
    }

    //算一个bit区间里的总和
    public static int getIntCount(int src, int begin, int end)
    {
        int count = 0;
        // Both ends are inclusive, so begin 1 and end 4 check bits 1, 2, 3 and 4. If begin exceeds
        // end, the loop never runs and the result is 0.
        for (int i = begin; i <= end; i++) 
        {
            if (checkIntFlag(src, i))
            {
                count++;
            }
        }
        return count;
    }
}
