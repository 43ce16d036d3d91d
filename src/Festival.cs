/*
 * Shows a festival exchange window. Show caches widgets, loads two textures, then fills the window
 * from the first FestivalInfos entry: up to four required-item icons with the player's held
 * counts, and one reward icon chosen by occupation. It also fills the period and count labels from
 * the first entry of ChargemoneyTable[16]. Clicks on an Item_N slot or on Reward open goods tips.
 * ConvertBtn sends a ReqFestivalMessage with the stored entry id, but only when the player holds
 * at least one of every required item. InitComponent must succeed before SetData, because SetData
 * writes into the widgets it caches.
 */
using System;
using System.Collections.Generic;
using com.game.Public.Message;
using com.game.proto;
using UnityEngine;

public class Festival : UIWindow {
	/// <summary>
	/// Four slots, Item_1 to Item_4 in the hierarchy; required goods past the fourth are not drawn,
	/// but CheckGoodNum still requires them.
	/// </summary>
	private const int m_Num = 4;
	private UITexture m_JrTexture;
	private UITexture m_CzTexture;
	private UISprite[] m_Icons;
	private UILabel[] m_Nums;
	private UISprite m_Reward;

	private UILabel m_PeriodLabel;
	private UILabel m_NumLabel;

	private bool m_bInit;
	private int m_id;

	private int[] m_NeedGoodsID; //兑换需要的道具ID;
	private GoodsData m_rewardData; //奖励道具;

	public override void Show() {
		base.Show();
		InitComponent();


		if(m_JrTexture.mainTexture == null) {
			StartCoroutine(Helper.SetTexture(@"Jieri", m_JrTexture));
		}

		if(m_CzTexture.mainTexture == null) {
			StartCoroutine(Helper.SetTexture(@"Chongzhi00", m_CzTexture));
		}
		SetData();

		// The loop breaks after one pass, so only the first entry of table 16 is read. Its
		// open/close windows set the period label, and its qGetRewardTimes sets the count label,
		// where 0 shows the unlimited text in red.
		foreach(var key in UnitySingleton<DataManager>.Instance.ChargemoneyTable[16].Keys) {
			showtimelimitlabel(UnitySingleton<DataManager>.Instance.ChargemoneyTable[16][key]);
		    if(UnitySingleton<DataManager>.Instance.ChargemoneyTable[16][key].qGetRewardTimes != 0) {
		        m_NumLabel.text = UnitySingleton<DataManager>.Instance.ChargemoneyTable[16][key].qGetRewardTimes.ToString();
		    } else {
                m_NumLabel.text = string.Format("[ff0000]{0}[/n]","无限制");
		    }
            break;
		}
	}

	public override void Hide() {
		base.Hide();
	}

	public override void OnUIEvent(string name, EUIEvent uiEvent) {
		switch (uiEvent)
		{
			case EUIEvent.OnClick:
				_OnClick(name);
				break;
		}
	}

	private void InitComponent() {
		// m_bInit is set only after every lookup succeeds, so a missing child is logged and the
		// whole lookup runs again on the next Show.
		if(m_bInit) {
			return;
		}

		try {
			m_JrTexture = transform.FindChild("textures/JirRiTexture").GetComponent<UITexture>();
			m_CzTexture = transform.FindChild("textures/CzTexture").GetComponent<UITexture>();
			m_Icons = new UISprite[m_Num];
			m_Nums = new UILabel[m_Num];
			for(int i = 0; i < m_Num; ++i) {
				m_Icons[i] = transform.FindChild(string.Format(@"Items/Item_{0}/icon", i + 1)).GetComponent<UISprite>();
				m_Nums[i] = transform.FindChild(string.Format(@"Items/Item_{0}/Label", i + 1)).GetComponent<UILabel>();
			}
			m_Reward = transform.FindChild("Reward/Icon").GetComponent<UISprite>();

			m_PeriodLabel = transform.FindChild("period/periodLabel").GetComponent<UILabel>();
			m_NumLabel = transform.FindChild("num/numLabel").GetComponent<UILabel>();

			m_bInit = true;

		} catch(Exception ex) {
			Helper.LogError(ex.Message);
		}
	}

	private void SetData() {
		if(UnitySingleton<DataManager>.Instance.FestivalInfos != null && UnitySingleton<DataManager>.Instance.FestivalInfos.Count > 0) {
			// Only the first festival entry is used; when the list is null or empty, the icons,
			// counts, reward and m_id keep whatever they held before.
			FestivalItem item = UnitySingleton<DataManager>.Instance.FestivalInfos[0];
			m_id = item.Id;
			// GetNeedGoods returns an empty array for an empty demand string.
			m_NeedGoodsID = GetNeedGoods(item.GoodsDemand);
			for(int i = 0; i < m_NeedGoodsID.Length; ++i) {
				if(i >= m_Num) { break; }
				m_Icons[i].spriteName = UnitySingleton<GoodsManager>.Instance.GetGoods(m_NeedGoodsID[i]).IconName;
			}
			UpdateNums();

			Dictionary<int, int> rewardGoods = GetRewardGoods(item.GoodsAfter);
			// The first key met that is either 0 or equal to the player's occupation picks the
			// reward. If no key matches, m_rewardData and the reward icon stay unchanged.
			foreach(int key in rewardGoods.Keys) {
				if(key.Equals(0)) {
					m_rewardData = UnitySingleton<GoodsManager>.Instance.GetGoods(rewardGoods[key]);
					m_Reward.spriteName = m_rewardData.IconName;
					break;
				}
				if(UnitySingleton<PlayerManager>.Instance.GetMainPlayer().byOccupation.Equals(key)) {
					m_rewardData = UnitySingleton<GoodsManager>.Instance.GetGoods(rewardGoods[key]);
					m_Reward.spriteName = m_rewardData.IconName;
					break;
				}
			}
		} 
	}
	//检测道具数量;
	private void UpdateNums() {
		// Held counts are coloured by threshold: a count of 0 is drawn red and 1 or more green,
		// for the same first four ids that got icons.
		for(int i = 0; i < m_NeedGoodsID.Length; ++i) {
			if(i >= m_Num) { break; }
			int count = UnitySingleton<PlayerManager>.Instance.GetMainPlayer().GetGoodsNum(m_NeedGoodsID[i]);
			if(count < 1) {
				m_Nums[i].text = string.Format("[ff0000]{0}[/n]", count);
			} else {
				m_Nums[i].text = string.Format("[1eff00]{0}[/n]", count);
			}
		}
	}
	//检测道具数量;
	private bool CheckGoodNum() {
		// Unlike UpdateNums this walks every needed id, not just the first four, and one id with a
		// count below 1 fails the whole check.
		for(int i = 0; i < m_NeedGoodsID.Length; ++i) {
			int count = UnitySingleton<PlayerManager>.Instance.GetMainPlayer().GetGoodsNum(m_NeedGoodsID[i]);
			if(count < 1) {
				return false;
			}
		}
		return true;
	}
	//解析道具数据;
	private int[] GetNeedGoods(string str) {
		// Demand strings are comma-separated "id=amount" pairs and only the id is kept:
		// "1001=2,1002=1" gives [1001, 1002].
		if(str.Equals(string.Empty)) {
			return new int[0];
		}
		int[] goods;
		string[] ss = str.Split(',');
		goods = new int[ss.Length];
		for(int i = 0; i < ss.Length; ++i) {
			goods[i] = int.Parse(ss[i].Split('=')[0]);
		}
		return goods;
	}
	//解析道具数据;
	private Dictionary<int, int> GetRewardGoods(string str) {
		// Entries are separated by ';', each as "key,id=amount": "0,5001=1;1,5002=1" gives {0:
		// 5001, 1: 5002}. A repeated key makes Dictionary.Add throw.
		if(str.Equals(string.Empty)) {
			return new Dictionary<int, int>();
		}
		Dictionary<int, int> goods = new Dictionary<int, int>();
		string[] ss = str.Split(';');
		foreach(string s in ss) {
			string[] good = s.Split(',');
			goods.Add(int.Parse(good[0]), int.Parse(good[1].Split('=')[0]));
		}
		return goods;
	}

	private void _OnClick(string name) {
		if(name.StartsWith("Item_")) {
			string[] ss = name.Split('_');
			// A slot past the needed goods, or any slot before an entry is loaded, shows nothing.
			if(m_NeedGoodsID == null || int.Parse(ss[1]) > m_NeedGoodsID.Length) { return; }
			UnitySingleton<UIManager>.Instance.ShowGoodsTips(UnitySingleton<GoodsManager>.Instance.GetGoods(m_NeedGoodsID[int.Parse(ss[1]) - 1]),
				                                         ShowType.SHOW_OTHER);
			return;
		}
		switch (name)
		{
			case "ConvertBtn":
				// The request carries only m_id. The counts are re-read from local player data
				// right after sending, and the window is not otherwise refreshed here.
				if(CheckGoodNum()) {
					ReqFestivalMessage req = new ReqFestivalMessage();
					req.q_id = m_id;
					UnitySingleton<NetManager>.Instance.GetGameNet().
						Send(ProtobufSerializer.Instance.ProtobufSerToBytes(req, req.msgID));
					UpdateNums();
				} else {
                    UnitySingleton<UIManager>.Instance.ShowTip(0, UnitySingleton<DataManager>.Instance.GetString(730010));

				}
				break;
			case "Reward":
					UnitySingleton<UIManager>.Instance.ShowGoodsTips(m_rewardData,
				                                         ShowType.SHOW_OTHER);
				break;
			default:
			break;
		}
	}


    private void showtimelimitlabel(Chargemoney item)
    {
        int length = item.OpenCloseTimeTotal.Count;
        if (length > 0)
		{
			// The period label is written only when IsOnDate is false for the last window's close
			// time and true for the first window's open time; otherwise it keeps its previous
			// text.
			if (!MySingleton<Helper>.Instance.IsOnDate(item.OpenCloseTimeTotal[length - 1].CloseTime))
			{
				if (MySingleton<Helper>.Instance.IsOnDate(item.OpenCloseTimeTotal[0].OpenTime))
				{
					m_PeriodLabel.text = MySingleton<Helper>.Instance.ShowActivityTime(item.OpenCloseTimeTotal, false);
				}
			}
		}
    }
}
