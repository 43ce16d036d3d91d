/*
 * Runs a wardrobe window that lists suits on the left and, for the selected suit, its fashion
 * items, attribute bonuses and an activation button, with a 3D preview of the player on the right.
 * Show finds the child references once, fills the suit grid from DataManager's wardrobe data,
 * selects the first suit and shows the player's own model. Suit and fashion rows are pooled: they
 * are hidden, reused by index and created only when the pool is short. Server replies come back
 * through ShowFashionIcon, ShowSuitActive and ShowCollectFashionSucess, which all act on the suit
 * at currentItem. The activation state is kept as the button's sprite name, which ActiveSuit later
 * reads.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class UIFashion : UIWindow
{
    /// <summary>
    /// Suits in the order they were shown; index i belongs to the row named SuitItem_i and is what
    /// currentItem indexes.
    /// </summary>
    List<WardrobeData> wardrobeDataList;
    List<UISuitItem> suitItemList;
    List<UIFashionItem> fashionItemList;
    GameObject LeftPanel, RightPanel;
    /// <summary>
    /// Reused preview settings; only occupation and model id change before each preview.
    /// </summary>
    PlayerDisplay pd = new PlayerDisplay();
    UIGrid SuitGrid, FashionGrid;
    UISprite Bg;

    int SuitItemNum, MaxFashionNum;
    UISuitItem SuitItemPre;
    UIFashionItem FashionItemPre;

    bool bInit = false;
    UILabel label_Activation;
    UISprite UI_Activation;
    UILabel ShuXingLeiLabel, ShuXingZhiLabel;
    GameObject PlayerPos;

    UISprite Btn_Icon;
    UITexture FashionTexture;
    UISprite Icon_bg;
    int CurIndex = 0;

    /// <summary>
    /// 显示人物模型id
    /// </summary>
    int CurShowModelID; 
    /// <summary>
    /// Runs once; the two templates found under the grids are hidden so that only their clones
    /// appear.
    /// </summary>
    void InitComponent()
    {
        if (bInit == true)
        {
            return;
        }
        bInit = true;
        LeftPanel = transform.FindChild("LeftPanel").gameObject;
        RightPanel = transform.FindChild("RightPanel").gameObject;

        ShuXingLeiLabel = RightPanel.transform.FindChild("Lable0/_Label").GetComponent<UILabel>();
        ShuXingZhiLabel = RightPanel.transform.FindChild("Lable0/Label").GetComponent<UILabel>();
        FashionTexture = RightPanel.transform.FindChild("bg").GetComponent<UITexture>();

        SuitGrid = LeftPanel.transform.FindChild("SuitPanel/Grid").GetComponent<UIGrid>();
        SuitItemPre = SuitGrid.transform.FindChild("SuitItem_").GetComponent<UISuitItem>();

        FashionGrid = LeftPanel.transform.FindChild("FashionPanel/Grid").GetComponent<UIGrid>();
        FashionItemPre = FashionGrid.transform.FindChild("FashionItem_").GetComponent<UIFashionItem>();

        SuitItemPre.gameObject.SetActive(false);
        FashionItemPre.gameObject.SetActive(false);

        suitItemList = new List<UISuitItem>();
        fashionItemList = new List<UIFashionItem>();

        label_Activation = LeftPanel.transform.FindChild("Btn_Activation/Label").GetComponent<UILabel>();
        UI_Activation = LeftPanel.transform.FindChild("Btn_Activation/Checkmark").GetComponent<UISprite>();

        PlayerPos = RightPanel.transform.FindChild("Player/Role").gameObject;

        CurIndex = 0;
        // The background texture is loaded by a coroutine, and only when none is set yet.
        if (FashionTexture.mainTexture == null)
        {
            StartCoroutine(Helper.SetTexture("Back2", FashionTexture));
        }
    }
    void InitInfo()
    {
        if (CurIndex == 0)
        {
            ShowFashionModel(UnitySingleton<PlayerManager>.Instance.GetMainPlayer().ModelID);
        }
    }


    /// <summary>
    /// Asking for the model already on show returns at once, so repeated Restore clicks do not
    /// start another preview coroutine.
    /// </summary>
    public void ShowFashionModel(int modelid)
    {
        if (modelid == CurShowModelID)
            return;
        CurShowModelID = modelid;
        pd.Occupation = (byte)UnitySingleton<PlayerManager>.Instance.GetMainPlayer().byOccupation;
        pd.ModelId = modelid;
        // UIManager builds the preview under PlayerPos from the player's current equipment, the
        // chosen model and the occupation.
        StartCoroutine(UnitySingleton<UIManager>.Instance.ShowUICharacter(UnitySingleton<PlayerManager>.Instance.GetMainPlayer().GetCurEquip(), pd, PlayerPos));
    }


    public void AddSuitItem()
    {
        UISuitItem Item;
        // All pooled rows are hidden first, so rows left over from a longer earlier list stay
        // hidden.
        HideSuitItem();
        int i = 0;
        // Rebuilt on each call in the enumeration order of WardrobeDatas.Values, which fixes which
        // suit each row index stands for.
        wardrobeDataList = new List<WardrobeData>();
        foreach (WardrobeData wardrobe in UnitySingleton<DataManager>.Instance.WardrobeDatas.Values)
        {
            if (i < suitItemList.Count)
            {
                Item = suitItemList[i];
            }
            else
            {
                Item = Instantiate(SuitItemPre) as UISuitItem;
                Item.transform.parent = SuitGrid.transform;
                Item.transform.localScale = Vector3.one;
                suitItemList.Add(Item);
            }
            Item.gameObject.SetActive(true);

            // The _i suffix is parsed back in _OnClick to find the suit.
            Item.transform.name = "SuitItem_" + i;
            Item.SetData(wardrobe);
            wardrobeDataList.Add(wardrobe);
            i++;
        }
        suitItemList[0].Settog(true);
        // currentItem must be 0 before ShowShuXing runs below, because ShowShuXing reads the suit
        // at currentItem rather than the suit with the id it is given.
        currentItem = 0;
        SuitGrid.Reposition();
        if (wardrobeDataList.Count > 0)
        {
            ShowFashionUI(wardrobeDataList[0]);
            ShowShuXing(wardrobeDataList[0].wa_id);
        }

    }
    UIFashionItem fashionItem;

    void ShowFashionUI(WardrobeData wardrobe)
    {
        HideFashionItem();
        // i and j advance together, so pooled row j always shows fashion i.
        MaxFashionNum = wardrobe.GetAllFashionIdNum(wardrobe.wa_id);
        int j=0;

        for (int i = 0; i < MaxFashionNum; i++)
        {
            if (j < fashionItemList.Count)
            {
                fashionItem = fashionItemList[j];
            }
            else
            {
                fashionItem = Instantiate(FashionItemPre) as UIFashionItem;
                fashionItem.transform.parent = FashionGrid.transform;
                fashionItem.transform.localScale = Vector3.one;
                fashionItemList.Add(fashionItem);
            }
            fashionItem.gameObject.SetActive(true);

            Btn_Icon = fashionItem.transform.FindChild("Btn_Icon/icon").GetComponent<UISprite>();
            // Icons start gray; ShowFashionIcon turns the collected ones white once the server
            // answers.
            Btn_Icon.color = Color.gray;
            Btn_Icon.spriteName = UnitySingleton<GoodsManager>.Instance.GetGoodsIconName(wardrobe.GetFashionIdData(wardrobe.wa_id, i));
            Btn_Icon.transform.localScale = Vector3.one;
            Btn_Icon.height = 80;
            Btn_Icon.width = 80;
            fashionItem.transform.name = "FashionItem_" + j;
            j++;
            FashionGrid.Reposition();
        }
        // The first loop leaves at least MaxFashionNum pooled rows, so fashionItemList[i] exists
        // here.
        for (int i = 0; i < MaxFashionNum; i++)
        {
            fashionItemList[i].InitData(wardrobe, i);
        }
    }
   
    public override void OnUIEvent(string name, EUIEvent uiEvent)
    {
        switch (uiEvent)
        {
            case EUIEvent.OnClick:
                _OnClick(name);
                break;
        }
    }
    public override void Show()
    {
        base.Show();
        InitComponent();
        AddSuitItem();
        InitInfo();
        UnitySingleton<UIManager>.Instance.SetUIRoleSpin(2, PlayerPos.transform);
    }
    int currentItem;//当前套装
    void _OnClick(string name)
    {
        if (name.StartsWith("SuitItem"))
        {
            // Clicking SuitItem_3 splits on the underscore into SuitItem and 3, so currentItem
            // becomes 3 and that suit's fashions and bonuses are shown.
            string[] strs = name.Split('_');
            if (int.TryParse(strs[1], out currentItem))
            {
                if (suitItemList[currentItem])
                {
                    // A collect request with 0 goes out on every suit switch; its replies update
                    // the icons and the activation button for currentItem.
                    UnitySingleton<NetManager>.Instance.SendReqCollectFashionMessage(0);
                    ShowFashionUI(wardrobeDataList[currentItem]);
                    ShowShuXing(wardrobeDataList[currentItem].wa_id);
                }
            }
        }
        // Suit clicks also reach this switch, but no suit row name matches these cases.
        switch (name)
        {
            case "Btn_Restore":
                ShowFashionModel(UnitySingleton<PlayerManager>.Instance.GetMainPlayer().ModelID);
                break;
            case "Btn_Activation":
                ActiveSuit();
                break;
        }
    }

    void HideSuitItem()
    {
        for (int i = 0; i < suitItemList.Count; i++)
        {
            suitItemList[i].gameObject.SetActive(false);
        }
    }

    void HideFashionItem()
    {
        for (int i = 0; i < fashionItemList.Count; i++)
        {
            fashionItemList[i].gameObject.SetActive(false);
        }
    }

    public override void Hide()
    {
        // Pooled rows are hidden before the window itself.
        HideSuitItem();
        HideFashionItem();
        base.Hide();
    }

    /// <summary>
    /// 显示时装是否开启
    /// </summary>
    public void ShowFashionIcon(List<int> collectID, Dictionary<int, List<int>> fashionID, Dictionary<int, List<bool>> collect)
    {
        // Icons change only when the reply's id at position currentItem matches the selected suit.
        // Each fashion changes only when its id matches and its collect flag is true. Icon i sits
        // on pooled row i, as laid out by ShowFashionUI.
        if (wardrobeDataList[currentItem].wa_id == collectID[currentItem])
        {
            int fashionNum = wardrobeDataList[currentItem].GetAllFashionIdNum(collectID[currentItem]);
            int fashionid;
            for (int i = 0; i < fashionNum; i++)
            {
                fashionid = wardrobeDataList[currentItem].GetFashionIdData(collectID[currentItem], i);
                if (fashionid == fashionID[currentItem][i])
                {
                    if (collect[currentItem][i])
                    {
                        Btn_Icon = fashionItemList[i].transform.FindChild("Btn_Icon/icon").GetComponent<UISprite>();
                        Btn_Icon.color = Color.white;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 显示套装是否激活
    /// </summary>
    public void ShowSuitActive(List<int> success)
    {
        label_Activation.text = UnitySingleton<DataManager>.Instance.GetString(710301);
        // The values 0, 1 and 2 map to three button sprites that ActiveSuit later tells apart; any
        // other value leaves the previous sprite.
        if (success[currentItem] == 0)
        {
            UI_Activation.spriteName = "SK__button5hb";
        }
        else if (success[currentItem] == 1)
        {
            UI_Activation.spriteName = "SK__button5";
        }
        else if (success[currentItem] == 2)
        {
            UI_Activation.spriteName = "SK__button2";
        }
    }
    public void ActiveSuit()
    {
        // Only the SK__button5 state sends an activation request; the other two states only show a
        // tip.
        if (UI_Activation.spriteName == "SK__button5")
        {
            UnitySingleton<UIManager>.Instance.ShowTip(0, UnitySingleton<DataManager>.Instance.GetString(710301));
            UnitySingleton<NetManager>.Instance.SendReqCollectFashionMessage(wardrobeDataList[currentItem].wa_id);
            Helper.LogError("激活" + wardrobeDataList[currentItem].wa_id);
        }
        else if (UI_Activation.spriteName == "SK__button5hb")
        {
            UnitySingleton<UIManager>.Instance.ShowTip(0, UnitySingleton<DataManager>.Instance.GetString(750150));
        }
        else if (UI_Activation.spriteName == "SK__button2")
        {
            UnitySingleton<UIManager>.Instance.ShowTip(0, UnitySingleton<DataManager>.Instance.GetString(750151));
        }
    }

    public void ShowCollectFashionSucess(int collectID)
    {
        // A reply for a suit other than the selected one is ignored. Otherwise the button moves to
        // the SK__button2 state, so a later click only shows tip 750151.
        if (wardrobeDataList[currentItem].wa_id == collectID)
        {
            UI_Activation.spriteName = "SK__button2";
        }
    }

    //show属性
    public void ShowShuXing(int collectID)
    {
        // Both labels are rebuilt from empty as parallel columns, one line per entry; values 120
        // and 35 give a value column of +120 and +35 on separate lines.
        ShuXingLeiLabel.text = string.Empty;
        ShuXingZhiLabel.text = string.Empty;
        // Lookups go through the suit at currentItem with collectID as the key, so currentItem has
        // to be selected before this call.
        int AllAddNum = wardrobeDataList[currentItem].GetAllFashionShuXingNum(collectID);
        int AddLei;
        for (int i = 0; i < AllAddNum; i++)
        {
            AddLei = wardrobeDataList[currentItem].GetFashionShuXingLeiData(collectID, i);
            ShuXingLeiLabel.text += MySingleton<Helper>.Instance.GetAdditionString(AddLei) + "\n";
        }

        int AllAddNumz = wardrobeDataList[currentItem].GetAllFashionShuXingZhiNum(collectID);
        int AddLeiz;
        for (int i = 0; i < AllAddNumz; i++)
        {
            AddLeiz = wardrobeDataList[currentItem].GetFashionShuXingZhiData(collectID, i);
            ShuXingZhiLabel.text += "+" + AddLeiz.ToString() + "\n";
        }
    }
}
