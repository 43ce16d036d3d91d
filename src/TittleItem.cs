/*
 * Shows one title row and lets the player put the title on or take it off. SetTittleData fills the
 * icon and texts from the TittleInfo config, then looks up the player's title record by the same
 * ID into titleInfo. SetObjectShowOrHide uses that record to pick one of three controls. Both
 * buttons send the same request with the title ID, and both are refused with a tip while the main
 * player is fighting.
 */
using UnityEngine;
using com.game.proto;
using com.game;

public class TittleItem : UIController
{
    private UISprite iconBg;
    private UISprite icon;
    private UILabel label_desc;
    private UILabel label_conditions;
    private UILabel label_rewards;
    private GameObject btn_GetObj;
    private GameObject btn_CanelObj;
    private GameObject btn_noHas;

    //个人静态数据
    public TittleInfo tittleMyInfo;
    /// <summary>
    /// Player's record for the title: recvTime above zero means the title is owned, and show means
    /// it is worn. Only SetObjectShowOrHide reads it.
    /// </summary>
    private TitleInfo titleInfo;

    private bool bInit = false;

    private void Init()
    {
        if (bInit)
            return;
        bInit = true;
        iconBg = this.transform.FindChild("goodIcon/bg").GetComponent<UISprite>();
        icon = this.transform.FindChild("goodIcon/icon").GetComponent<UISprite>();
        label_desc = this.transform.FindChild("label_desc").GetComponent<UILabel>();
        label_conditions = this.transform.FindChild("label_conditions").GetComponent<UILabel>();
        label_rewards = this.transform.FindChild("Reward/label_rewards").GetComponent<UILabel>();
        btn_GetObj = this.transform.FindChild("btn_Get").gameObject;
        btn_CanelObj = this.transform.FindChild("btn_Canel").gameObject;
        btn_noHas = this.transform.FindChild("sprite_noHas").gameObject;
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
        if (name.Equals("btn_Get"))
        {
            // The fight state is read at the moment of the press, not when the row was built.
            if(PlayerManager.Instance.GetMainPlayer().RState == RoleState.STATE_FIGHT)
            {
                UIManager.Instance.CreateTip (true, 12, DataManager.Instance.GetString (720231));
            }else{
                NetManager.Instance.SendReqShowOrHideTitleMessage(tittleMyInfo.TittleID);  //领取称号发送消息
            }
        }
        else if (name.Equals("btn_Canel"))
        {
            // Same check and same request as btn_Get; which button the player can press depends on
            // the state set in SetObjectShowOrHide.
            if(PlayerManager.Instance.GetMainPlayer().RState == RoleState.STATE_FIGHT)
            {
                UIManager.Instance.CreateTip (true, 12, DataManager.Instance.GetString (720231));
            }else{
                NetManager.Instance.SendReqShowOrHideTitleMessage(tittleMyInfo.TittleID);  //取消称号发送消息
            }
        }
    }

    public void SetTittleData(TittleInfo tittleInfo)
    {
        Init();
        tittleMyInfo = tittleInfo;
        titleInfo = DataManager.Instance.GetTitleInfoByID(tittleInfo.TittleID);
        icon.spriteName = tittleInfo.Icon;
        label_desc.text = DataManager.Instance.GetString(tittleInfo.TittleName);
        label_conditions.text = "[ff0000]"+DataManager.Instance.GetString(tittleInfo.Describe)+ "[-]";
        label_rewards.text = DataManager.Instance.GetString(tittleInfo.Desproperty);
        SetObjectShowOrHide();
    }

    /// <summary>
    /// Owned and worn shows only btn_Canel, owned but not worn shows only btn_Get, and not owned
    /// shows only sprite_noHas. After each call that passes the null check, exactly one of the
    /// three is active.
    /// </summary>
    private void SetObjectShowOrHide()
    {
        // Returns early until SetTittleData has stored a config.
        if (null == tittleMyInfo)
            return;
		Helper.LogError("aaaaaaaa"+titleInfo.recvTime);
        if (titleInfo.recvTime > 0)//拥有称号
        {
            if (titleInfo.show)//使用
            {
                btn_CanelObj.SetActive(true);
                btn_GetObj.SetActive(false);
                btn_noHas.SetActive(false);
            }
            else //未使用
            {
                btn_CanelObj.SetActive(false);
                btn_GetObj.SetActive(true);
                btn_noHas.SetActive(false);
            }
        }
        else //未拥有这个称号
        {
            btn_GetObj.SetActive(false);
            btn_CanelObj.SetActive(false);
            btn_noHas.SetActive(true);
        }
    }
}
