/*
 * Fills one entry of a charge list from a Chargemoney row. LoadData calls Init, caches the row's
 * ID, commodity string, type and price in public fields, and sets the labels, icon and tag. When
 * the row's first reward group has rewards, the entry gets a fixed icon and reward text. Otherwise
 * the icon depends on the price band, and the tag and bonus text depend on qDiamond and on whether
 * UseTimes is zero.
 */
using UnityEngine;

public class PayMItem : UIController
{

    UILabel showlabel1;
    UILabel showlabel2;
    UILabel valuelabel;
    UILabel monthlyLabel;
    UILabel costRMB;
    UISprite Icon;
    UISprite fristbuy;

    public int type = 0;//当前选中的条目类型（元宝还是成长基金），充值报警用的
    /// <summary>
    /// ID of the row loaded last by LoadData.
    /// </summary>
    public int hid = 0;
    public int money = 0;
    public string purchasename = string.Empty;
    bool isinit = false;
    /// <summary>
    /// Returned by getMiGuValue. Unlike purchasename, it is set only when the row passes the
    /// empty-reward check.
    /// </summary>
    private string migu_value = string.Empty;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Looks up the child widgets once; later calls return at once.
    /// </summary>
    void Init()
    {
        if (!isinit)
        {
            showlabel1 = transform.FindChild("showlabel1").GetComponent<UILabel>();
            showlabel2 = transform.FindChild("showlabel2").GetComponent<UILabel>();
            valuelabel = transform.FindChild("valuelabel").GetComponent<UILabel>();
            monthlyLabel = transform.FindChild("Label_monthly").GetComponent<UILabel>();
            costRMB = transform.FindChild("CostShow/label").GetComponent<UILabel>();
            fristbuy = transform.FindChild("paytimes/frist").GetComponent<UISprite>();
            Icon = transform.FindChild("Icon").GetComponent<UISprite>();
            isinit = true;
        }
    }

    public string getMiGuValue()
    {
        return migu_value;
    }

    /// <summary>
    /// hid and purchasename are set before the empty check, so a row with no reward groups updates
    /// them but leaves the labels from the previous load.
    /// </summary>
    public void LoadData(Chargemoney item)
    {
        Init();
        hid = item.ID;
        purchasename = item.appcommodity;
        if (item.ShowNormalRewardList.Count == 0)
            return;
        // Everything is cleared first so that labels the chosen branch does not fill show empty.
        fristbuy.gameObject.SetActive(false);
        showlabel1.text = string.Empty;
        showlabel2.text = string.Empty;
        valuelabel.text = string.Empty;
        monthlyLabel.text = string.Empty;
        migu_value = item.appcommodity;
        GoodsData good = new GoodsData();
        type = item.type;
        money = item.money;
        if (item.ShowNormalRewardList[0].Count > 0)
        {
            good = UnitySingleton<GoodsManager>.Instance.GetGoods(item.ShowNormalRewardList[0][0].rewardModelId);
            // valuelabel and the extra label are filled only when the goods lookup returns an
            // item.
            if (good != null)//包月显示
            {
                valuelabel.text = "(" + item.qDiamond.ToString();
                monthlyLabel.text = UnitySingleton<DataManager>.Instance.GetString(700508);
            }
            Icon.spriteName = "Goods_00010";
            // money is in hundredths: 600 gives 6.0, shown as "$6".
            double value = item.money * 0.01;
            costRMB.text = "$" + value.ToString();
            showlabel1.text = UnitySingleton<DataManager>.Instance.GetString(700509);//5天返回奖励
            showlabel2.text = UnitySingleton<DataManager>.Instance.GetString(700511);
        }
        else
        {
            // Price bands are up to 900, 901 to 2000, and above 2000; for example, 1500 takes the
            // middle icon.
            if (item.money <= 900)
            {
                Icon.spriteName = "Goods_00034";
            }
            else if (item.money > 900 && item.money <= 2000)
            {
                Icon.spriteName = "Goods_00033";
            }
            else if (item.money > 2000)
            {
                Icon.spriteName = "Goods_00047";
            }
            valuelabel.text = item.qDiamond.ToString();

            double value = item.money * 0.01;
            costRMB.text = "$" + value.ToString();
            // A zero UseTimes shows qDiamond times 1.05 to 1.30, depending on the pack. For
            // example, 120 gives about 126.
            if (item.UseTimes == 0)//第一次使用充值
            {
                showlabel2.text = UnitySingleton<DataManager>.Instance.GetString(700512);
                fristbuy.gameObject.SetActive(true);
                // For a qDiamond not listed in this chain, the tag is shown with whatever sprite
                // it had, and showlabel1 stays empty.
                if (item.qDiamond == 120)
                {
                    fristbuy.spriteName = "Icon_tag105";
                    showlabel1.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(700510), item.qDiamond * 1.05);
                }
                else if (item.qDiamond == 320)
                {
                    fristbuy.spriteName = "Icon_tag110";
                    showlabel1.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(700510), item.qDiamond * 1.10);

                }
                else if (item.qDiamond == 850)
                {
                    fristbuy.spriteName = "Icon_tag112";
                    showlabel1.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(700510), item.qDiamond * 1.12);
                }
                else if (item.qDiamond == 980)
                {
                    fristbuy.spriteName = "Icon_tag115";
                    showlabel1.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(700510), item.qDiamond * 1.15);
                }
                else if (item.qDiamond == 1980)
                {
                    fristbuy.spriteName = "Icon_tag120";
                    showlabel1.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(700510), item.qDiamond * 1.20);
                }
                else if (item.qDiamond == 3280)
                {
                    fristbuy.spriteName = "Icon_tag125";
                    showlabel1.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(700510), item.qDiamond * 1.25);
                }
                else if (item.qDiamond == 6480)
                {
                    fristbuy.spriteName = "Icon_tag130";
                    showlabel1.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(700510), item.qDiamond * 1.30);
                }
            }
            else if (item.UseTimes > 0)//非第一次充值
            {
                showlabel2.text = string.Empty;
                fristbuy.gameObject.SetActive(true);
                if (item.qDiamond == 120)
                {
                    fristbuy.spriteName = "Icon_tag5";
                    showlabel1.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(700510), item.qDiamond * 0.05);
                }
                else if (item.qDiamond == 320)
                {
                    fristbuy.spriteName = "Icon_tag10";
                    showlabel1.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(700510), item.qDiamond * 0.10);

                }
                else if (item.qDiamond == 850)
                {
                    fristbuy.spriteName = "Icon_tag12";
                    showlabel1.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(700510), item.qDiamond * 0.12);
                }
                else if (item.qDiamond == 980)
                {
                    fristbuy.spriteName = "Icon_tag15";
                    showlabel1.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(700510), item.qDiamond * 0.15);
                }
                else if (item.qDiamond == 1980)
                {
                    fristbuy.spriteName = "Icon_tag20";
                    showlabel1.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(700510), item.qDiamond * 0.20);
                }
                else if (item.qDiamond == 3280)
                {
                    fristbuy.spriteName = "Icon_tag25";
                    showlabel1.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(700510), item.qDiamond * 0.25);
                }
                else if (item.qDiamond == 6480)
                {
                    fristbuy.spriteName = "Icon_tag30";
                    showlabel1.text = string.Format(UnitySingleton<DataManager>.Instance.GetString(700510), item.qDiamond * 0.30);
                }
            }
        }
    }
}
