/*
 * The helpers find a window's child by path and read or click it. TipsIcon and TipText read the
 * current goods-tips or tip popup, so callers close popups first. Each test makes a fresh player,
 * opens a window from its layout, then checks labels, sprites and the messages taken back with
 * game.Receive. Several tests change shared Chargemoney or Festival entries, or the player's
 * goods, to reach a state. They put those values back afterwards, often in finally, because every
 * test shares DataManager.
 */
using System.Collections.Generic;
using com.game.proto;
using UnityEngine;
using Xunit;

/// <summary>
/// The gift, festival, five-star, first-purchase and growth-fund windows opened from their
/// layouts, clicked as a player would.
/// </summary>
[Collection("game")]
public class GiftWindowTests
{
    private readonly GameFixture game;

    public GiftWindowTests(GameFixture game)
    {
        this.game = game;
    }

    private static DataManager Data => UnitySingleton<DataManager>.Instance;

    private static void Click(Component w, string path) => Host.Click(w.transform.FindChild(path).gameObject);

    private static string Text(Component w, string path) => w.transform.FindChild(path).GetComponent<UILabel>().text;

    private static string Sprite(Component w, string path) => w.transform.FindChild(path).GetComponent<UISprite>().spriteName;

    private static bool Shown(Component w, string path) => w.transform.FindChild(path).gameObject.activeSelf;

    private static Color Colour(Component w, string path) => w.transform.FindChild(path).GetComponent<UILabel>().color;

    private string TipsIcon() => Sprite(game.Popup("UIGoodsTips").transform, "icon");

    private string TipText() => Text(game.Popup("UITip").transform, "Label");

    [Fact]
    public void DayGiftShowsItsEntryAndSendsItsClicks()
    {
        // 800 topped up on type 27 is below the 1000 the entry asks for, and with no claims the
        // counter reads 0/2.
        game.NewPlayer().ChargemoneyTotal[27] = 800;
        DayGift w = game.Open<DayGift>("DayGift");
        w.open(27);
        Host.Step(0.02f);
        Assert.Equal("0/2", Text(w, "TopInfo/NumLabel"));
        Assert.Equal("SK__button5", Sprite(w, "Btn_GetRward/bg"));
        Assert.Equal("Top up 1000 to claim, up to 2 times.", Text(w, "DescLabel"));
        Assert.Equal("Topped up: 800", Text(w, "TopInfo/MoneyLabel"));
        // After the text: label x -200, 14 characters of 10, plus 10.
        Assert.Equal(-50, w.transform.FindChild("TopInfo/MoneyIcon").localPosition.x);
        Assert.Equal("100", Text(w, "Goods1001/NumLabel"));
        Assert.Equal("Goods_00101", Sprite(w, "Goods1101/Icon"));

        // BtnReward02 switches to tier 2, whose count for goods 1001 is 200.
        Click(w, "BtnReward02");
        Assert.Equal("200", Text(w, "Goods1001/NumLabel"));
        game.ClosePopups();
        Click(w, "Goods1004");
        Assert.Equal("Goods_00022", TipsIcon());

        // Claim sends the award request for entry 2701 under the ReqGetAward id. Btn_GoPay sends a
        // ReqVIPInfoMessage with open true.
        Click(w, "Btn_GetRward");
        Assert.Equal(2701, game.Receive<ReqGetAwardMessage>(out int id).actionId);
        Assert.Equal((int)Protos_Login.ReqGetAward, id);
        Click(w, "Btn_GoPay");
        Assert.True(game.Receive<ReqVIPInfoMessage>(out id).open);

        Chargemoney entry = Data.ChargemoneyTable[26][2701];
        // Two claims out of two fill the counter and grey the button. The entry is reset right
        // after the redraw because it is shared.
        entry.ReGetRewards = 2;
        w.UpdateInfor(entry);
        entry.ReGetRewards = 0;
        Assert.Equal("2/2", Text(w, "TopInfo/NumLabel"));
        Assert.Equal("SK__button5hb", Sprite(w, "Btn_GetRward/bg"));
    }

    [Theory]
    [InlineData(9, false, false, false, true)]
    [InlineData(10, false, false, false, false)]
    [InlineData(27, false, true, true, true)]
    [InlineData(24, true, true, false, false)]
    public void DayGiftTierButtonsFollowTheType(int type, bool tier1, bool tier2, bool tier3, bool pay)
    {
        game.NewPlayer();
        DayGift w = game.Open<DayGift>("DayGift");
        w.open(type);
        Assert.Equal(tier1, Shown(w, "BtnReward01"));
        Assert.Equal(tier2, Shown(w, "BtnReward02"));
        Assert.Equal(tier3, Shown(w, "BtnReward03"));
        Assert.Equal(pay, Shown(w, "Btn_GoPay"));
        Assert.Equal(type != 9, Shown(w, "TopInfo/MoneyIcon"));
    }

    [Fact]
    public void DayGiftClearsWhatTheLastTierOrTypeShowed()
    {
        game.NewPlayer();
        DayGift w = game.Open<DayGift>("DayGift");
        w.open(27);
        // Opening type 24 after 27 must hide tier 3's button and clear the slots that 27 filled.
        w.open(24);
        Assert.Equal((true, true, false), (Shown(w, "BtnReward01"), Shown(w, "BtnReward02"), Shown(w, "BtnReward03")));
        Assert.Equal("Goods_00101", Sprite(w, "Goods1101/Icon"));
        Click(w, "BtnReward02");
        // As these paths show, filled slots are named after their goods id and empty ones after
        // their position. Tier 2 of type 24 leaves slot 2 empty and no slot for goods 1101.
        Assert.Equal("3", Text(w, "Goods1004/NumLabel"));
        Assert.Equal(("ZB_empty", ""), (Sprite(w, "Goods2/Icon"), Text(w, "Goods2/NumLabel")));
        Assert.Null(w.transform.FindChild("Goods1101"));

        // An occupation without its own reward list shows no goods.
        game.NewPlayer(6);
        w.open(27);
        Assert.Equal("ZB_empty", Sprite(w, "Goods1/Icon"));
        game.NewPlayer();
    }

    [Fact]
    public void FestivalTradesOnlyWithEveryItemHeld()
    {
        Player player = game.NewPlayer();
        // The entry needs goods 3001 and 3002. Holding 2 of 3001 and none of 3002 shows the held
        // count in green and 0 in red, while the count label shows qGetRewardTimes, 5 here.
        player.GoodsNum[3001] = 2;
        Festival w = game.Open<Festival>("Festival");
        w.Show();
        Assert.Equal("Goods_00301", Sprite(w, "Items/Item_1/icon"));
        Assert.Equal("[1eff00]2[/n]", Text(w, "Items/Item_1/Label"));
        Assert.Equal("[ff0000]0[/n]", Text(w, "Items/Item_2/Label"));
        Assert.Equal("5", Text(w, "num/numLabel"));
        Assert.EndsWith("2036-12-31 23:59", Text(w, "period/periodLabel"));

        game.ClosePopups();
        // With 3002 missing, the exchange stops at tip 730010 and sends nothing. Once one is held,
        // it sends ReqFestivalMessage for entry 1.
        Click(w, "ConvertBtn");
        Assert.Equal(Data.GetString(730010), TipText());
        Assert.True(game.NothingSent());
        player.GoodsNum[3002] = 1;
        Click(w, "ConvertBtn");
        Assert.Equal(1, game.Receive<ReqFestivalMessage>(out int id).q_id);
        Assert.Equal((int)Protos_Login.ReqFestival, id);

        game.ClosePopups();
        Click(w, "Items/Item_2");
        Assert.Equal("Goods_00302", TipsIcon());
        game.ClosePopups();
        Click(w, "Reward");
        Assert.Equal("Goods_00311", TipsIcon());

        // A qGetRewardTimes of 0 shows the fixed red text asserted below instead of a number. The
        // value is put back to 5 right after the redraw.
        Data.ChargemoneyTable[16][1701].qGetRewardTimes = 0;
        w.Show();
        Data.ChargemoneyTable[16][1701].qGetRewardTimes = 5;
        Assert.Equal("[ff0000]无限制[/n]", Text(w, "num/numLabel"));

        // A slot past the needed goods shows nothing.
        game.ClosePopups();
        Click(w, "Items/Item_3");
        Assert.Null(game.Popup("UIGoodsTips"));
    }

    [Fact]
    public void FestivalShowsEntriesWithManyOrNoGoods()
    {
        FestivalItem entry = Data.FestivalInfos[0];
        // The shared festival entry's two strings are saved here and restored in finally.
        string demand = entry.GoodsDemand, after = entry.GoodsAfter;
        try
        {
            game.NewPlayer();
            Festival w = game.Open<Festival>("Festival");
            // Slots follow demand order, so the fourth demand, goods 1003, fills Item_4. None is
            // held, so its count is a red 0.
            entry.GoodsDemand = "3001=1,3002=1,1002=1,1003=1,1001=1";
            w.Show();
            Assert.Equal("Goods_00021", Sprite(w, "Items/Item_4/icon"));
            Assert.Equal("[ff0000]0[/n]", Text(w, "Items/Item_4/Label"));

            // With no demand and no result, no slot opens goods tips.
            entry.GoodsDemand = string.Empty;
            entry.GoodsAfter = string.Empty;
            w.Show();
            Click(w, "Items/Item_1");
            Assert.Null(game.Popup("UIGoodsTips"));
        }
        finally
        {
            entry.GoodsDemand = demand;
            entry.GoodsAfter = after;
        }
    }

    [Fact]
    public void FiveStarsShowsRewardsAndClaimsByEntry()
    {
        game.NewPlayer();
        FiveStartsGoodCompent w = game.Open<FiveStartsGoodCompent>("FiveStartsGoodCompent");
        // The type 16 entry shows its time limit and reward goods. Slot Item04 has no goods, so it
        // shows the empty sprite and opens no tips.
        w.OpenFiveStarsGoodsPanel(16);
        Assert.StartsWith("Time limit: 2026-12-01", Text(w, "Labeloflimittime"));
        Assert.Equal("Goods_00023", Sprite(w, "Items/Goods1005/good"));
        Assert.Equal("2", Text(w, "Items/Goods1004/namelabel"));
        Assert.Equal("ZB_empty", Sprite(w, "Items/Item04/good"));

        game.ClosePopups();
        Click(w, "Items/Goods1004");
        Assert.Equal("Goods_00022", TipsIcon());
        game.ClosePopups();
        Click(w, "Items/Item04");
        Assert.Null(game.Popup("UIGoodsTips"));

        // GetGoods claims entry 1601.
        w.GetGoods();
        Assert.Equal(1601, game.Receive<ReqGetAwardMessage>(out int id).actionId);

        // Occupation 6 has no reward list here, so even the first slot is empty. The default
        // player is put back afterwards.
        game.NewPlayer(6);
        w.OpenFiveStarsGoodsPanel(16);
        Assert.Equal("ZB_empty", Sprite(w, "Items/Item01/good"));
        game.NewPlayer();
    }

    [Fact]
    public void FristPayShowsDayOneAndRedrawsOnlyTheViewOnShow()
    {
        game.NewPlayer();
        FristPayXM w = game.Open<FristPayXM>("FristPayXM");
        // Open(20) shows day one before any purchase: the button reads Buy and the repay tab is
        // hidden.
        w.Open(20);
        Assert.Equal("Buy", Text(w, "Btn_FristPay/namelabel"));
        Assert.False(Shown(w, "DayButton/repay"));
        Assert.Equal("60", Text(w, "Rewardlist/List/Goods1001/namelabel"));
        Assert.Equal("ZB_empty", Sprite(w, "Rewardlist/List/FristPayItem3/good"));
        game.ClosePopups();
        Click(w, "Rewardlist/List/Goods1002");
        Assert.Equal("Goods_00020", TipsIcon());
        Click(w, "Btn_FristPay");
        Assert.True(game.Receive<ReqVIPInfoMessage>(out int id).open);

        // day1 and repay are shared entries, so finally sets both back to 0.
        Chargemoney day1 = Data.ChargemoneyTable[19][2001], repay = Data.ChargemoneyTable[20][2101];
        try
        {
            day1.isGetReward = 2;
            repay.isGetReward = 1;
            // Updating the repay entry while day one is shown leaves the button as Buy. Updating
            // day1 with state 2 turns it to Claim and shows the repay tab.
            w.UpdateXM(repay);
            Assert.Equal("Buy", Text(w, "Btn_FristPay/namelabel"));
            w.UpdateXM(day1);
            Assert.Equal("Claim", Text(w, "Btn_FristPay/namelabel"));
            Assert.True(Shown(w, "DayButton/repay"));
        }
        finally
        {
            day1.isGetReward = 0;
            repay.isGetReward = 0;
        }
    }

    [Theory]
    [InlineData("day1", 0, 0, 0, "Buy", "SK__button5", -1)]
    [InlineData("day1", 2, 0, 0, "Claim", "SK__button5", 2001)]
    [InlineData("day2", 2, 1, 0, "Claimed", "SK__button5hb", 0)]
    [InlineData("day2", 1, 0, 0, "Claim", "SK__button5hb", 0)]
    [InlineData("repay", 2, 0, 0, "Buy", "SK__button5", -1)]
    [InlineData("repay", 2, 0, 1, "Claimed", "SK__button5hb", 0)]
    [InlineData("repay", 2, 0, 2, "Claim", "SK__button5", 2101)]
    public void FristPayButtonFollowsTheClaimState(string tab, int day1, int day2, int repay, string text, string sprite, int sent)
    {
        game.NewPlayer();
        Data.ChargemoneyTable[19][2001].isGetReward = day1;
        Data.ChargemoneyTable[19][2002].isGetReward = day2;
        Data.ChargemoneyTable[20][2101].isGetReward = repay;
        try
        {
            FristPayXM w = game.Open<FristPayXM>("FristPayXM");
            w.Open(20);
            Click(w, "DayButton/" + tab);
            Assert.True(w.transform.FindChild("DayButton/" + tab).GetComponent<UIToggle>().value);
            Assert.Equal(text, Text(w, "Btn_FristPay/namelabel"));
            Assert.Equal(sprite, Sprite(w, "Btn_FristPay/bg"));
            Click(w, "Btn_FristPay");
            if (sent < 0)
                Assert.True(game.Receive<ReqVIPInfoMessage>(out int id).open);
            else if (sent > 0)
                Assert.Equal(sent, game.Receive<ReqGetAwardMessage>(out int id).actionId);
            else
                Assert.True(game.NothingSent());
        }
        finally
        {
            Data.ChargemoneyTable[19][2001].isGetReward = 0;
            Data.ChargemoneyTable[19][2002].isGetReward = 0;
            Data.ChargemoneyTable[20][2101].isGetReward = 0;
        }
    }

    private static void ResetFund(Chargemoney entry)
    {
        entry.isGetReward = 0;
        // Walks a copy of the level keys so the loop can write into the dictionary the keys come
        // from.
        foreach (int level in new List<int>(entry.ShowNormalRewardByLvListCanGet.Keys))
            entry.ShowNormalRewardByLvListCanGet[level] = 0;
    }

    [Fact]
    public void GrowUpFundShowsTiersAndBuysThroughTheConfirmBox()
    {
        game.NewPlayer();
        GrowUpFundXM w = game.Open<GrowUpFundXM>("GrowUpFundXM");
        // Type 22, tier 1, not bought: row 0 is level 0, shown as Instant, row 4 is level 40, and
        // buying costs 680.
        w.open(22, 1);
        Assert.Equal("Get 3000 diamonds       Not bought", Text(w, "ActionBtn/Btn3/label"));
        Assert.Equal("Instant", Text(w, "Panel/Grid/item00/Levellabel"));
        Assert.Equal("40 Lv", Text(w, "Panel/Grid/item04/Levellabel"));
        Assert.Equal("Buy (680)", Text(w, "Btn_Buy/namelabel"));
        game.ClosePopups();
        Click(w, "Panel/Grid/item02/Goods");
        Assert.Equal("Goods_00020", TipsIcon());

        // Tier 3 has two rewards at level 0 and so one row more; back on tier 2 that row hides.
        Click(w, "ActionBtn/Btn3");
        Assert.Equal(("1", "Instant", "3"), (Text(w, "Panel/Grid/item01/Goods/namelabel"), Text(w, "Panel/Grid/item01/Levellabel"), Text(w, "Panel/Grid/item05/Goods/namelabel")));
        Click(w, "ActionBtn/Btn2");
        Assert.Equal("200", Text(w, "Panel/Grid/item00/Goods/namelabel"));
        Assert.False(Shown(w, "Panel/Grid/item05"));
        // The selected tier's label is wrapped in the green colour tag.
        Assert.StartsWith("[17e317]Get 2000 diamonds[-]", Text(w, "ActionBtn/Btn2/label"));
        game.ClosePopups();
        // Buying tier 2 goes through the message box with its price, 1280. OK then sends entry
        // 2202 with level 0 for the purchase itself.
        Click(w, "Btn_Buy");
        GameObject box = game.Popup("UIMessageBox");
        Assert.Equal("Buy the growth fund for 1280?", Text(box.transform, "Label"));
        Click(box.transform, "Btn_OK");
        ReqGetAwardMessage buy = game.Receive<ReqGetAwardMessage>(out int id);
        Assert.Equal(2202, buy.actionId);
        Assert.Equal(0, buy.level);

        Chargemoney tier2 = Data.ChargemoneyTable[21][2202];
        try
        {
            // Once tier 2 is bought, row 1 (level 10) becomes claimable and clicking it claims
            // level 10. Pressing Buy again only shows tip 620496.
            tier2.isGetReward = 1;
            w.UpdateRewardList(tier2);
            Assert.Equal("Claimable", Text(w, "Panel/Grid/item01/Statelabel"));
            Click(w, "Panel/Grid/item01");
            Assert.Equal(10, game.Receive<ReqGetAwardMessage>(out id).level);
            game.ClosePopups();
            Click(w, "Btn_Buy");
            Assert.Equal(Data.GetString(620496), TipText());
        }
        finally
        {
            // Puts the fund entry back to unbought with no levels claimed.
            ResetFund(tier2);
        }
    }

    [Fact]
    public void GrowUpFundRowStatesFollowPurchaseClaimAndLevel()
    {
        // The player is level 20 with tier 1 bought and level 0 claimed. Rows 1 and 2, levels 10
        // and 20, are claimable, and rows 3 and 4 are above the player's level.
        game.NewPlayer(level: 20);
        Chargemoney tier1 = Data.ChargemoneyTable[21][2201];
        try
        {
            tier1.isGetReward = 1;
            tier1.ShowNormalRewardByLvListCanGet[0] = 1;
            GrowUpFundXM w = game.Open<GrowUpFundXM>("GrowUpFundXM");
            w.open(22, 1);
            string[] states = { "Claimed", "Claimable", "Claimable", "Level too low", "Level too low" };
            for (int i = 0; i < 5; i++)
                Assert.Equal(states[i], Text(w, "Panel/Grid/item0" + i + "/Statelabel"));
            // Claimed shows in red and claimable in green. A bought tier greys Buy and hides its
            // price icon.
            Assert.Equal(Color.red, Colour(w, "Panel/Grid/item00/Statelabel"));
            Assert.Equal(Color.green, Colour(w, "Panel/Grid/item02/Statelabel"));
            Assert.Equal("SK__button5hb", Sprite(w, "Btn_Buy/bg"));
            Assert.False(Shown(w, "Btn_Buy/namelabel/Icon"));
            // Row 2 claims level 20. The already-claimed row 0 sends nothing.
            Click(w, "Panel/Grid/item02");
            ReqGetAwardMessage claim = game.Receive<ReqGetAwardMessage>(out int id);
            Assert.Equal(2201, claim.actionId);
            Assert.Equal(20, claim.level);
            Click(w, "Panel/Grid/item00");
            Assert.True(game.NothingSent());

            // Tier 3 is not bought, so its rows show Not bought in white and ignore clicks.
            Click(w, "ActionBtn/Btn3");
            Assert.Equal("Not bought", Text(w, "Panel/Grid/item02/Statelabel"));
            Assert.Equal(Color.white, Colour(w, "Panel/Grid/item02/Statelabel"));
            Click(w, "Panel/Grid/item02");
            Assert.True(game.NothingSent());
        }
        finally
        {
            ResetFund(tier1);
        }
    }
}
