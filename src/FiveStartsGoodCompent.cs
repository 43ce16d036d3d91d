/*
 * Fills a four-slot reward panel for one activity. OpenFiveStarsGoodsPanel clears indexlist, shows
 * the window (caching the slot widgets on first show), loads a texture on demand, and takes the
 * first entry of ChargemoneyTable[index - 1]. ShowTimeAndGoods resets every slot, writes the time
 * label, then fills slots with the shared reward row 0 followed by the player's occupation row.
 * Each filled slot's parent is renamed "Goods<id>", so OnUIEvent can read the item id back from
 * the clicked object and show its tips. The entry ID kept in actionid is what GetGoods sends as
 * the award request.
 */
using System;
using System.Linq;
using com.game.Public.Message;
using com.game.proto;
using UnityEngine;
using Object = UnityEngine.Object;
public class FiveStartsGoodCompent : UIWindow {
	bool bInit = false;
	UILabel TipOfGoodComment;
	UILabel Labeloflimittime;
	UILabel[] goodsCount;
	UISprite[] goods;
	UISprite[] qualityofgoods;
	private int actionid;
	/// <summary>
	/// Reward model id shown in each slot, written alongside loaditem; it is reset to 0 for every
	/// slot whenever the panel is opened.
	/// </summary>
	private int[] indexlist = new int[4]; 
	private UITexture Fivestars;

    void InitComponent() {
        if (bInit == false)
        {
            bInit = true;
            TipOfGoodComment = transform.FindChild("TipOfGoodComment").GetComponent<UILabel>();
            Labeloflimittime = transform.FindChild("Labeloflimittime").GetComponent<UILabel>();
            goodsCount = new UILabel[4];
            goodsCount[0] = transform.FindChild("Items/Item01/namelabel").GetComponent<UILabel>();
            goodsCount[1] = transform.FindChild("Items/Item02/namelabel").GetComponent<UILabel>();
            goodsCount[2] = transform.FindChild("Items/Item03/namelabel").GetComponent<UILabel>();
            goodsCount[3] = transform.FindChild("Items/Item04/namelabel").GetComponent<UILabel>();
            goods = new UISprite[4];
            goods[0] = transform.FindChild("Items/Item01/good").GetComponent<UISprite>();
            goods[1] = transform.FindChild("Items/Item02/good").GetComponent<UISprite>();
            goods[2] = transform.FindChild("Items/Item03/good").GetComponent<UISprite>();
            goods[3] = transform.FindChild("Items/Item04/good").GetComponent<UISprite>();
            qualityofgoods = new UISprite[4];
            qualityofgoods[0] = transform.FindChild("Items/Item01/bg_lv").GetComponent<UISprite>();
            qualityofgoods[1] = transform.FindChild("Items/Item02/bg_lv").GetComponent<UISprite>();
            qualityofgoods[2] = transform.FindChild("Items/Item03/bg_lv").GetComponent<UISprite>();
            qualityofgoods[3] = transform.FindChild("Items/Item04/bg_lv").GetComponent<UISprite>();

            Fivestars = transform.FindChild("planebg/Fivestars").GetComponent<UITexture>();

        }
    }

	void ShowNullOfGoods() {
		// Names are restored to "Item01".."Item04", so a slot left over from a previous load no
		// longer parses as a "Goods" id in OnUIEvent.
		for (int i=0;i<goodsCount.Length;++i) {
			goodsCount[i].text = string.Empty;
			goods[i].spriteName = "ZB_empty";
			qualityofgoods[i].spriteName = "Goods_white";
			goods[i].transform.parent.name = "Item0" + (i + 1);
		}
	}

    public void OpenFiveStarsGoodsPanel(int index)
    {
        for (int i = 0; i < indexlist.Length; ++i)
        {
            indexlist[i] = 0;
        }
        Show();
        if (Fivestars.mainTexture == null)
        {
            StartCoroutine(Helper.SetTexture("Chongzhi18", Fivestars));
        }
        // Tables are addressed one below the caller's index (index 1 reads table 0), and the break
        // keeps only the first entry.
        foreach (var key in  UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1].Keys)
        {
            ShowTimeAndGoods(UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key]);
            actionid = UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].ID;

            break;
        }
       
    }


    public override void Show()
    {
        InitComponent();
        base.Show();
    }

	public override void OnUIEvent(GameObject obj, EUIEvent uiEvent)
	{
		if (obj.name.StartsWith("Goods"))
		{
			// The id follows the five-character "Goods" prefix: "Goods1234" yields 1234. Names
			// that do not parse, or ids with no goods data, open nothing.
			string goodID = obj.name.Substring(5);
			int id = 0;
			if (int.TryParse(goodID, out id))
			{
				GoodsData goodsData = UnitySingleton<GoodsManager>.Instance.GetGoods(id);
				if (goodsData != null)
				{
					UnitySingleton<UIManager>.Instance.ShowGoodsTips(goodsData, ShowType.SHOW_OTHER);
				}
			}
			return;
		}
	}

	public override void Hide() {
		base.Hide();
	}
	void ShowTimeAndGoods(Chargemoney item) {
		// Clearing first means slots left unfilled by this entry show the empty sprite instead of
		// an earlier entry's rewards.
		ShowNullOfGoods();
		//显示时间
		int length = item.OpenCloseTimeTotal.Count;
		Labeloflimittime.text = string.Empty;
		Labeloflimittime.color = Color.yellow;
		if (length > 0)
		{
			if (!MySingleton<Helper>.Instance.IsOnDate(item.OpenCloseTimeTotal[length - 1].CloseTime))
			{
				if (MySingleton<Helper>.Instance.IsOnDate(item.OpenCloseTimeTotal[0].OpenTime))
				{
					Labeloflimittime.text = UnitySingleton<DataManager>.Instance.GetString(750073) + MySingleton<Helper>.Instance.ShowActivityTime(item.OpenCloseTimeTotal,false);
				}
			}
		}
		//显示obj
		int size = goods.Length;
		int count=0;
		int occ = UnitySingleton<PlayerManager>.Instance.GetMainPlayer().byOccupation;
		int slotIndex = 0;
		// Row 0 is shown only when the occupation also has a row. Example with four slots: row 0
		// holds 3 rewards and the occupation row holds 2. Slots 0 to 2 take row 0, slot 3 takes
		// the first class reward, and the second class reward is skipped.
		if (occ < item.ShowNormalRewardList.Count)
		{
			 count = item.ShowNormalRewardList[0].Count;
		}
		for (int i = 0;i<count;++i) {
			// slotIndex keeps counting past the slot count, so extra rewards are skipped rather than
			// overwriting slots.
			if (slotIndex < size)
			{
				loaditem(slotIndex, item.ShowNormalRewardList[0][i]);
				indexlist[slotIndex] = item.ShowNormalRewardList[0][i].rewardModelId;
			}
			slotIndex++;
		}
		// An occupation with no row shows no class rewards.
		count = occ < item.ShowNormalRewardList.Count ? item.ShowNormalRewardList[occ].Count : 0;
		for (int i = 0; i<count; ++i) {
			if (slotIndex < size) {
				loaditem(slotIndex,item.ShowNormalRewardList[occ][i]);
				Helper.LogError("order:" + slotIndex);
				indexlist[slotIndex] = item.ShowNormalRewardList[occ][i].rewardModelId;
			}
			slotIndex++;
		}

	}

	public  void GetGoods() {
		// An actionid of 0 means no panel has been loaded yet, so nothing is sent.
		if (actionid != 0)
		{
			UnitySingleton<NetManager>.Instance.SendGetAward(actionid);
		}
	}
	//加载item在格子上
	void loaditem(int order , RewardData rgood) {
		if (order < goods.Length)
		{
			GoodsData obj = UnitySingleton<GoodsManager>.Instance.GetGoods(rgood.rewardModelId);
			// When the goods lookup returns null the slot keeps its empty look and its "Item0N"
			// name, so clicking it opens nothing.
			if (obj != null)
			{
				goods[order].spriteName = obj.IconName;
				qualityofgoods[order].spriteName = UnitySingleton<GoodsManager>.Instance.GetLevelIconName(obj.Quality);
				goodsCount[order].text = rgood.rewardNum.ToString();
				goods[order].transform.parent.name ="Goods"+ rgood.rewardModelId.ToString();
			}
		}
	}

}
