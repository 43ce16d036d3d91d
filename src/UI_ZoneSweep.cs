/*
 * Runs a dungeon sweep window that shows the cost and rewards of sweeping one zone. Show resets
 * the labels and slots, records the zone id used by the sweep button and plays the panel's
 * slide-in tween, and Hide rewinds that tween. SetSweepReward writes three goods ids into labels
 * and queues every other good into the next slot, starting that slot's fly-in effect.
 * EffectNotify, given a finished effect object, reveals the matching slot, so slot, effect,
 * goodsDataList and goodsNums all share one index.
 */
using System.Collections.Generic;
using UnityEngine;
 public class UI_ZoneSweep : UIWindow
    {
        /// <summary>
        /// Init looks up this many reward slots and effect objects by name.
        /// </summary>
        const int rewardMaxNum = 12;
        UITexture tittle_texture;//副本标题
        UITexture tittle_Success;//扫荡成功
        UILabel label_exp;//扫荡经验
        UILabel label_gold;//扫荡金币

        UILabel label_lilian;//律典
        UISprite[] rewards; //ZoneRewards
        UILabel[] rewardNums;
        UISprite[] rewardbgs; // 奖励的背景
        GameObject sweepCostObj; //SweepCostLable
        GameObject successSpr; //SpriteSuccess
        GameObject sweepSpr; //SpriteSweep
        UILabel label_costDiamond;//消费钻石
        private List<GoodsData> goodsDataList;
        private List<int> goodsNums;
        TweenPosition panelShowPosition;
        /// <summary>
        /// One fly-in effect per slot, matched to rewards by index.
        /// </summary>
        private TweenPosition[] effectPositions;

        int MyChooseZoneModelID; //当前选择的副本id
        bool bInit = false;
        /// <summary>
        /// Runs once; finds every slot, label and tween and blanks the labels.
        /// </summary>
        void Init()
        {
            if (bInit == false)
            {
                bInit = true;
                tittle_texture = this.transform.FindChild("fream/bg_tittle").GetComponent<UITexture>();
                tittle_Success = this.transform.FindChild("fream/bg_tittle_success").GetComponent<UITexture>();

                label_exp = this.transform.FindChild("top/label_exp").GetComponent<UILabel>();
                label_exp.text = string.Empty;
                label_gold = this.transform.FindChild("top/label_gold").GetComponent<UILabel>();
                label_gold.text = string.Empty;
                label_lilian = this.transform.FindChild("top/label_lilian").GetComponent<UILabel>();
                label_lilian.text = string.Empty;

                rewards = new UISprite[rewardMaxNum];
                rewardbgs = new UISprite[rewardMaxNum];
                rewardNums = new UILabel[rewardMaxNum];
                effectPositions = new TweenPosition[rewardMaxNum];
                for (int i = 0; i < rewardMaxNum; i++)
                {
                    // Names below 10 are zero-padded to two digits: i = 3 looks up
                    // center/reward03, while i = 11 looks up center/reward11.
                    if (i >= 10)
                    {
                        rewards[i] = this.transform.FindChild("center/reward" + i + "/reward").GetComponent<UISprite>();
                        rewardbgs[i] = this.transform.FindChild("center/reward" + i + "/bg").GetComponent<UISprite>();
                        rewardNums[i] = this.transform.FindChild("center/reward" + i + "/num").GetComponent<UILabel>();
                        effectPositions[i] = this.transform.FindChild("effectMove/effect" + i).GetComponent<TweenPosition>();
                    }
                    else
                    {
                        rewards[i] = this.transform.FindChild("center/reward0" + i + "/reward").GetComponent<UISprite>();
                        rewardbgs[i] = this.transform.FindChild("center/reward0" + i + "/bg").GetComponent<UISprite>();
                        rewardNums[i] = this.transform.FindChild("center/reward0" + i + "/num").GetComponent<UILabel>();
                        effectPositions[i] = this.transform.FindChild("effectMove/effect0" + i).GetComponent<TweenPosition>();
                    }
                    // Only the icon and count start hidden; the slot backgrounds stay visible.
                    rewards[i].gameObject.SetActive(false);
                    rewardNums[i].gameObject.SetActive(false);
                }
                successSpr = transform.FindChild("fream/bg_tittle_success").gameObject;
                sweepSpr = transform.FindChild("fream/bg_tittle").gameObject;
                sweepCostObj = transform.FindChild("btn/btn_sweep/cost").gameObject;
                label_costDiamond = sweepCostObj.transform.FindChild("label_diamond").GetComponent<UILabel>();
                label_costDiamond.text = string.Empty;
                panelShowPosition = this.GetComponent<TweenPosition>();
            }
        }

        public override void OnUIEvent(string name, EUIEvent uiEvent)
        {
            switch (uiEvent)
            {
                case EUIEvent.OnClick:
                    _Onclick(name);
                    break;
            }

        }
        void _Onclick(string name)
        {
            if (name.StartsWith("reward"))
            {
                // For example reward07 becomes 07 and parses to slot 7; a name with nothing
                // numeric after reward is logged instead.
                string slotText = name.Replace("reward", string.Empty);
                int index = 0;
                if (int.TryParse(slotText, out index))
                {
                    // Slots beyond the items actually received have no data, nor has any slot
                    // before SetSweepReward has run once.
                    if (goodsDataList == null || index >= goodsDataList.Count)
                        return;
                    UnitySingleton<UIManager>.Instance.ShowGoodsTips(goodsDataList[index], ShowType.SHOW_OTHER);

                }
                else
                {
                    Helper.Log("转型错误:" + name);
                }
            }
            else
            {
                switch (name)
                {
                    case "btn_closeWindow":
                    case "btn_close":
                        //隐藏UI
                        Hide();
                        break;
                    case "btn_sweep":
                        //扫荡
                        UnitySingleton<NetManager>.Instance.SendCheckSweep(MyChooseZoneModelID);
                        break;
                }
            }
        }
        void CleanReward() {
            label_exp.text = string.Empty;
            label_gold.text = string.Empty;
           
            label_lilian.text = string.Empty;
            for (int i = 0; i < rewardMaxNum; i++)
            {
                rewardNums[i].gameObject.SetActive(false);
                rewards[i].gameObject.SetActive(false);
              
            }
        }

        /// <summary>
        /// 扫荡成功显示
        /// </summary>
        public void SetSweepReward(int zoneModelID, List<com.game.proto.RewardGoods> rewardGoodList, int need)
        {
            // Show runs first, so earlier labels are cleared and the zone id is recorded before
            // new values are written.
            Show(zoneModelID);
          
            label_costDiamond.text = need.ToString();
            // Loads Success2 into the same title texture for which Show has just requested
            // Success3.
            StartCoroutine(Helper.SetTexture("Success2",tittle_Success));
            successSpr.SetActive(true);
            sweepSpr.SetActive(false);
            int normalIndex = 0;
            // New lists on each call, so slot indices start again at 0 for every sweep.
            goodsDataList = new List<GoodsData>();
            goodsNums = new List<int>();
            // Every slot is emptied before filling, so rewards from an earlier sweep do not stay
            // on screen.
            for (int i = 0; i < rewardMaxNum; i++) {
                rewards[i].gameObject.SetActive(false);
                rewardNums[i].gameObject.SetActive(false);
                rewardbgs[i].spriteName = "ZB_empty"; //先重置
            }
            for (int i = 0; i < rewardGoodList.Count; i++)
            {
                com.game.proto.RewardGoods tempGood = rewardGoodList[i];
                // These three goods ids go straight into labels and take no slot; every other good
                // takes the next free slot in list order.
                if (tempGood.goodsModelId == 34050)//金币
                {
                    label_gold.text = tempGood.goodsNum.ToString();
                }
                else if (tempGood.goodsModelId == 34051) //律典
                {
                    label_lilian.text = tempGood.goodsNum.ToString();
                }
                else if (tempGood.goodsModelId == 34052) //经验
                {
                    label_exp.text = tempGood.goodsNum.ToString();
                }
                else
                {
                    GoodsData tempData = UnitySingleton<GoodsManager>.Instance.GetGoods(tempGood.goodsModelId);
                    goodsDataList.Add(tempData);
                    goodsNums.Add(tempGood.goodsNum);
                    // The slot is not filled here; the effect restarts, and EffectNotify reveals
                    // the slot when the effect reports back.
                    effectPositions[normalIndex].ResetToBeginning();
                    effectPositions[normalIndex].gameObject.SetActive(true);
                    effectPositions[normalIndex].enabled = true;
                    normalIndex++;
                }
            }
            // Slots from normalIndex upward stay empty; with 4 goods, slots 4 to 11 are reset
            // again.
            for (int i = normalIndex; i < rewardMaxNum; i++) {
                rewards[i].gameObject.SetActive(false);
                rewardNums[i].gameObject.SetActive(false);
                rewardbgs[i].spriteName = "ZB_empty"; //先重置
            }
        }

        /// <summary>
        /// 显示副本扫荡ui
        /// </summary>
        public void Show(int zoneModelID)
        {
           
            this.gameObject.SetActive(true);
            Init();
            CleanReward();
            successSpr.SetActive(false);
            StartCoroutine(Helper.SetTexture("Success3", tittle_Success));
            sweepSpr.SetActive(true);
            MyChooseZoneModelID = zoneModelID;
            // Enabling the panel tween plays it from wherever Hide last rewound it.
            panelShowPosition.enabled = true;
        }
        /// <summary>
        /// 隐藏副本扫荡ui
        /// </summary>
        public override void Hide()
        {
            // Rewinding before deactivating lets the next Show replay the slide-in from its start.
            panelShowPosition.ResetToBeginning();
            this.gameObject.SetActive(false);
        }

        public void EffectNotify(GameObject effectObject) {
            // For example effect05 gives 05 and slot 5. The slot reads goodsDataList and goodsNums
            // at that index, which SetSweepReward filled in the same order it started the effects.
            string slotText = effectObject.transform.name;
            slotText = slotText.Replace("effect", string.Empty);
            int index = -1;
            if (int.TryParse(slotText, out index))
            {
                effectPositions[index].gameObject.SetActive(false);
                GoodsData tempData = goodsDataList[index];
                rewards[index].gameObject.SetActive(true);
                rewardNums[index].gameObject.SetActive(true);
                rewardbgs[index].gameObject.SetActive(true);
                // The background takes a quality icon in place of the ZB_empty sprite set during
                // the reset.
                rewardbgs[index].spriteName = UnitySingleton<GoodsManager>.Instance.GetLevelIconName(tempData.Quality);
                rewards[index].spriteName = tempData.IconName;
                rewardNums[index].text = goodsNums[index].ToString();
            }
        }
    }
