/*
 * Shows a buy popup for a tower buff that costs gold or gems. SetInfo shows the window only when
 * both cost strings are present. It keeps the tower item and writes the value after the first '='
 * of each cost into the description. A buy click hides the window and sends a
 * ReqSweepTowerBuffMessage with the cost type and the stored item's Index.
 */
using com.game;
using com.game.proto;
using com.game.Public.Message;

public class UIBuyBuff : UIWindow
{
    private UILabel DescLabel;
    private bool bInit;
    private string goldcost = string.Empty;
    private string gemcost = string.Empty;
    private BrushTowerItem CurInfo;
    public UIBuyBuff()
    {

    }

    private void InitComponent()
    {
        if (bInit)
        {
            return;
        }
        bInit = true;
        DescLabel = transform.FindChild("DescLabel").GetComponent<UILabel>();
    }

    public void SetInfo(BrushTowerItem Info)
    {
        if (!string.IsNullOrEmpty(Info.GemCost) && !string.IsNullOrEmpty(Info.GoldCost))
        {
            Show();
            CurInfo = Info;
            // Keeps the text after the first '='. For example, "x=500" gives "500", and a string
            // with more '=' keeps only the second piece.
            goldcost = Info.GoldCost.Split('=')[1];
            gemcost = Info.GemCost.Split('=')[1];
            DescLabel.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(Info.DescStrID), goldcost, gemcost);
        }
    }

    public override void Show()
    {
        // InitComponent runs before base.Show. SetInfo sets DescLabel right after Show, so the
        // label must exist by then.
        InitComponent();
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
    }

    public override void OnUIEvent(string name, EUIEvent uiEvent)
    {
        switch (uiEvent)
        {
            case EUIEvent.OnClick:
                this._OnClick(name);
                break;
        }
    }

    private void _OnClick(string BtnName)
    {
        switch (BtnName)
        {
            case "Btn_Close":
                this.Hide();
                break;
            case "Btn_GoldBuy":
                this.SendBuyBuff(1);//请求购买
                break;
            case "Btn_GemBuy":
                this.SendBuyBuff(2);//请求购买
                break;
        }
    }

    /// <summary>
    /// The cost type is 1 for gold and 2 for gems. The message uses the item stored by the last
    /// SetInfo, is serialized with its msgID, and is sent through the game connection.
    /// </summary>
    private void SendBuyBuff(int type)
    {
        Hide();
        ReqSweepTowerBuffMessage sb = new ReqSweepTowerBuffMessage() {
            costType = type,
            towerFloor = CurInfo.Index
        };
        UnitySingleton<NetManager>.Instance.GetGameNet().Send(ProtobufSerializer.Instance.ProtobufSerToBytes(sb, sb.msgID));
    }
}
