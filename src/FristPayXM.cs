/*
 * Drives a first-pay reward window with day tabs. Open loads five textures on demand and calls
 * LoadData(index, 1). LoadData clears the slots, picks a Chargemoney entry from
 * ChargemoneyTable[index - 1] for the requested day, and fills up to five slots with the shared
 * reward row 0 followed by the player's occupation row. SetButtonAndState turns the entries'
 * isGetReward values into buttonstate, which sets the main button's text and sprite and decides
 * what BtnGetRward sends. Day tabs reload table 20 for days 1 to 3, repay loads table 21 with day
 * 0, and UpdateXM reloads when a changed entry matches the day on screen.
 */
using System;
using System.Collections.Generic;
using com.game.Public.Message;
using com.game.proto;
using UnityEngine;
using Object = UnityEngine.Object;
public class FristPayXM : UIWindow {
	private bool bInit;
	UILabel btn_show;
	UISprite btn_bg;
	Chargemoney curitem ;
	private int curday;
	private UIToggle uitoggle;
	/// <summary>
	/// Six transforms are looked up, but loading, renaming and event binding use only the first
	/// five.
	/// </summary>
	private Transform[] goodlist = new Transform[6];
	private UITexture tp0;
	private UITexture tp1;
	private UITexture tp2; 
	private UITexture tp3;
	private UITexture bggirl;
	GameObject Btn_repay;
	private List<RewardData> rewardlist = new List<RewardData>();
	private int buttonstate;

	void Start() {
	}

	void Update() {
	}
	private void InitComponent() {
		if (!bInit)
		{
			for (int i=0;i<6;++i)
			{
				goodlist[i] = transform.FindChild("Rewardlist/List/FristPayItem"+i.ToString());
			}
			btn_show = transform.FindChild("Btn_FristPay/namelabel").GetComponent<UILabel>();
			btn_bg   = transform.FindChild("Btn_FristPay/bg").GetComponent<UISprite>();
			tp0			= transform.FindChild("TopTexture/top0").GetComponent<UITexture>();
			tp1			= transform.FindChild("TopTexture/top1").GetComponent<UITexture>();
			tp2			= transform.FindChild("TopTexture/top2").GetComponent<UITexture>();
			tp3			= transform.FindChild("TopTexture/top3").GetComponent<UITexture>();
			bggirl		= transform.FindChild("Rewardlist/xinshou").GetComponent<UITexture>();
			Btn_repay   = transform.FindChild("DayButton/repay").gameObject;
			uitoggle    = transform.FindChild("DayButton/day1").GetComponent<UIToggle>();
			bInit = true;
			setcontroller();
		}
	}
	void setcontroller() {
		// Binding each UIEventSend to this window routes clicks on the button, the five slots and
		// the day/repay tabs into OnUIEvent by object name.
		transform.FindChild("Btn_FristPay").GetComponent<UIEventSend>().uiController = this;
		for (int i=0;i<5;++i)
		{
			goodlist[i].transform.GetComponent<UIEventSend>().uiController =this;
		}
		transform.FindChild("DayButton/day1").GetComponent<UIEventSend>().uiController = this;
		transform.FindChild("DayButton/day2").GetComponent<UIEventSend>().uiController = this;
		transform.FindChild("DayButton/day3").GetComponent<UIEventSend>().uiController = this;
		transform.FindChild("DayButton/repay").GetComponent<UIEventSend>().uiController = this;

	}

	public override void Show() {
		base.Show();
		InitComponent();
		btn_show.text = UnitySingleton<DataManager>.Instance.GetString(710671);
		// Each Show selects the day1 tab again and resets the button text, before any data is
		// loaded.
		uitoggle.value = true;
		// loaditem renames slots to "Goods<id>", so the original names are restored on every show
		// and every load.
		rename();
	}
	void rename() {
		for (int i=0;i<5;++i)
		{
			goodlist[i].name ="FristPayItem"+i.ToString();
		}
	}

	public override void Hide() {
		base.Hide();
	}

	public void Open(int index) {
		Show();
		if (tp0.mainTexture == null)
		{
			StartCoroutine(Helper.SetTexture("chongzhi02", tp0));
		}
		if (tp2.mainTexture == null)
		{
			StartCoroutine(Helper.SetTexture("chongzhi01", tp2));
		}
		if (tp1.mainTexture == null)
		{
			StartCoroutine(Helper.SetTexture("Chongzhi19", tp1));
		}
		if (tp3.mainTexture == null)
		{
			StartCoroutine(Helper.SetTexture("Vip_flag", tp3));
		}
		if (bggirl.mainTexture == null)
		{
			StartCoroutine(Helper.SetTexture("Xinshou", bggirl));
		}
		LoadData(index, 1);
	}

	public void LoadData(int index,int day) {
		// The occupation value is used directly as a row index into ShowNormalRewardList, next to
		// the shared row 0.
		int occ = UnitySingleton<PlayerManager>.Instance.GetMainPlayer().byOccupation;
		rename();
		for (int i=0;i<5;++i) {

			goodlist[i].FindChild("good").GetComponent<UISprite>().spriteName = "ZB_empty";
			goodlist[i].FindChild("bg_lv").GetComponent<UISprite>().spriteName = "Goods_white";
			goodlist[i].FindChild("namelabel").GetComponent<UILabel>().text = string.Empty;
		}

		//得到奖励项
		if (day==0) {
			foreach (var key in  UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1].Keys)
			{
				curitem = UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key];
				break;
			}
		} else {
			foreach (var key in  UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1].Keys)
			{
				if(UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].qGetRewardTimes == day)
				{
					curitem = UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key];
					break;
				}
			}
		}
		// curitem is never cleared here, so when no entry matches the requested day the previous
		// entry is shown again under the new curday.
		if (curitem !=  null)
		{
			curday = day;
			int i = 0;
			rewardlist.Clear();
			// Slot index i runs on across both rows and only the first five rewards are drawn and
			// kept in rewardlist. With 3 shared and 4 class rewards, slots 0 to 4 get 3 shared
			// plus 2 class rewards.
			int count = curitem.ShowNormalRewardList[0].Count;
			for (int j = 0; j < count; ++j)
			{
				if (i < 5)
				{
					loaditem(i, curitem.ShowNormalRewardList[0][j]);
					rewardlist.Add(curitem.ShowNormalRewardList[0][j]);
				}
				i++;
			}
			count = curitem.ShowNormalRewardList[occ].Count;
			for (int j = 0; j < count; ++j)
			{
				if (i < 5)
				{
					loaditem(i, curitem.ShowNormalRewardList[occ][j]);
					rewardlist.Add(curitem.ShowNormalRewardList[occ][j]);
				}
				i++;
			}
			SetButtonAndState(index, day);
		}
	}
	private void SetButtonAndState(int index , int day) {
		// Produces buttonstate from isGetReward. For table 20: 0 means nothing claimed yet and
		// hides repay. Otherwise the day's entry gives 1, 2 or, for 0, 6. For any other table, the
		// first entry's 0, 1 or 2 gives 3, 4 or 5. Any other value leaves buttonstate as it was.
		bool flag = false;
		// flag becomes true when any entry in table 20 has a non-zero isGetReward, whichever day
		// it belongs to.
		if (index == 20)
		{
			foreach (var key in  UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1].Keys)
			{
                Helper.LogError("inde :" + index + " key :" + key + " 得到了没：" + UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].isGetReward);
                if (UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].isGetReward != 0)
				{
					flag = true;
				}
			}
			if (!flag)
			{
				buttonstate = 0;
                Btn_repay.gameObject.SetActive(false);
			}
			else
			{
                Btn_repay.gameObject.SetActive(true);
                foreach (var key in UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1].Keys)
                {
                    if (UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].qGetRewardTimes == day)
					{
						if (UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].isGetReward == 1)
						{
							buttonstate = 1;
						}
						else if (UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].isGetReward == 2)
						{
							buttonstate = 2;
                        }
						else if (UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].isGetReward == 0)
						{
							if (flag) buttonstate = 6;
						}
						break;
					}
				}
			}
		}
		else
		{
			foreach (var key in UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1].Keys)
			{
				if (UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].isGetReward == 0)
				{ 
					buttonstate = 3;
				}
				else if (UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].isGetReward == 1)
				{ 
					buttonstate = 4;
				}
				else if (UnitySingleton<DataManager>.Instance.ChargemoneyTable[index - 1][key].isGetReward == 2)
				{ 
					buttonstate = 5;
				}
				break;
			}
		}
        Helper.LogError("当前显示的情况::" + buttonstate);
		// States come in pairs: 0/3 show text 710671, 1/4 text 710672 with the "hb" sprite, and
		// 2/5 text 710673. State 6 shows text 710673 with the "hb" sprite.
		switch (buttonstate)
		{
			case 0:
			case 3:
				btn_show.text = UnitySingleton<DataManager>.Instance.GetString(710671);
				btn_bg.spriteName = "SK__button5";
				break;
			case 1:
			case 4:
				btn_show.text = UnitySingleton<DataManager>.Instance.GetString(710672);
				btn_bg.spriteName = "SK__button5hb";
				break;
			case 2:
			case 5:
				btn_show.text = UnitySingleton<DataManager>.Instance.GetString(710673);
				btn_bg.spriteName = "SK__button5";
				break;
			case 6:
				btn_show.text = UnitySingleton<DataManager>.Instance.GetString(710673);
				btn_bg.spriteName = "SK__button5hb";
				break;
		}
	}

	private void loaditem(int index, RewardData rgood) {
		if (index < goodlist.Length) {
			GoodsData obj = UnitySingleton<GoodsManager>.Instance.GetGoods(rgood.rewardModelId);
			if (obj != null)
			{
				goodlist[index].FindChild("good").GetComponent<UISprite>().spriteName = obj.IconName;
				goodlist[index].FindChild("bg_lv").GetComponent<UISprite>().spriteName = UnitySingleton<GoodsManager>.Instance.GetLevelIconName(obj.Quality);
				goodlist[index].FindChild("namelabel").GetComponent<UILabel>().text = rgood.rewardNum.ToString();
				goodlist[index].name = "Goods" + rgood.rewardModelId.ToString();
			}

		}
	}
	public override void OnUIEvent(string name, EUIEvent uiEvent)
	{
		if (name.StartsWith("Goods"))
		{
			string goodID = name.Substring(5);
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
		switch (name)
		{
			case "Btn_FristPay":
				BtnGetRward();
				break;
			case "day1":
				LoadData(20, 1);
				break;
			case "day2":
				LoadData(20, 2);
				break;
			case "day3":
				LoadData(20, 3);
				break;
			case "repay":
				LoadData(21, 0);
				break;
			default:
				break;
		}
	}
	public void BtnGetRward() {
		// Only states 0, 3, 2 and 5 act. 0 and 3 request VIP info, and 2 and 5 claim the reward of
		// the entry on screen. States 1, 4 and 6 do nothing.
		switch (buttonstate)
		{
			case 0:
				UnitySingleton<NetManager>.Instance.SendReqVIPInfoMessage(true);
				break;
			case 3:
				UnitySingleton<NetManager>.Instance.SendReqVIPInfoMessage(true);
				break;
			case 2:
			case 5:
				UnitySingleton<NetManager>.Instance.SendGetAward(curitem.ID);
				break;
		}
	}

	public void UpdateXM(Chargemoney item) {
		// A table-20 update reloads only when its day is the one on screen. Any other type reloads
		// table 21 only while the repay view (curday 0) is showing.
		if (item.type== 20)
		{
			if (item.qGetRewardTimes == curday)
			{
				LoadData(20, item.qGetRewardTimes);
			}
		}
		else
		{
			if (curday == 0)
			{
				LoadData(21, 0);
			}
		}
	}
}
