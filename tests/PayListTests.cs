/*
 * Drives the pay and reward UI (PayRewardItem rows, the CelebrationOfAll and UIDayPayAction list
 * windows, and the PayMItem pack) against Chargemoney entries from the shared DataManager table.
 * Results are read back through labels, sprites, active grid children and messages caught by the
 * fixture. The helpers find children by path, so every check depends on the prefab's child names.
 * Several tests change fields of table entries and restore the baseline values in finally blocks,
 * because the table is a singleton that later tests read.
 */
using System;
using System.Collections.Generic;
using com.game.proto;
using UnityEngine;
using Xunit;

[Collection("game")]
public class PayListTests
{
    /// <summary>
    /// Collection fixture shared with the other "game" test classes, which run one at a time
    /// against it.
    /// </summary>
    private readonly GameFixture game;

    public PayListTests(GameFixture game)
    {
        this.game = game;
    }

    private static Chargemoney Entry(int type, int id)
    {
        // The table is indexed by type minus one, then by entry id; for example, Entry(3, 301)
        // reads ChargemoneyTable[2][301].
        return UnitySingleton<DataManager>.Instance.ChargemoneyTable[type - 1][id];
    }

    private static string Text(Transform t, string path)
    {
        return t.FindChild(path).GetComponent<UILabel>().text;
    }

    private static string Sprite(Transform t, string path)
    {
        return t.FindChild(path).GetComponent<UISprite>().spriteName;
    }

    /// <summary>
    /// Only active children count. A closed window keeps its row objects in the grid but
    /// deactivates them, so childCount can be larger than the list returned here. Each row is
    /// identified by its PayRewardItem actionid.
    /// </summary>
    private static List<int> ActiveRows(Transform grid)
    {
        List<int> ids = new List<int>();
        for (int i = 0; i < grid.childCount; i++)
        {
            if (grid.GetChild(i).gameObject.activeSelf)
                ids.Add(grid.GetChild(i).GetComponent<PayRewardItem>().actionid);
        }
        return ids;
    }

    // PayRewardItem, CelebrationOfAll, UIDayPayAction and PayMItem, then their branches.
    [Fact]
    public void RewardRowShowsSharedAndOccupationGoodsAndClaimsInStateTwo()
    {
        // The goods on a row depend on the player's job; with job 2, the list below holds these
        // four items in this order.
        game.NewPlayer(job: 2);
        PayRewardItem row = game.Open<PayRewardItem>("PayRewardItem");
        row.SetData(Entry(3, 301));
        Transform list = row.transform.FindChild("List");
        Assert.Equal(new[] { "Item1001", "Item1002", "Item1102", "Item3" },
            new[] { list.GetChild(0).name, list.GetChild(1).name, list.GetChild(2).name, list.GetChild(3).name });
        Assert.Equal("10", Text(list, "Item1001/namelabel"));
        Assert.Equal("Goods_00102", Sprite(list, "Item1102/good"));
        Assert.False(list.FindChild("Item3/good").gameObject.activeSelf);
        Assert.Equal("Top up 100 diamonds today", Text(row.transform, "namelabel"));

        // Popups are cleared first, so the Popup lookup after the click can only find one opened
        // by that click.
        game.ClosePopups();
        Host.Click(list.FindChild("Item1001").gameObject);
        Assert.Equal("Goods_00010", Sprite(game.Popup("UIGoodsTips").transform, "icon"));
        game.ClosePopups();
        Host.Click(list.FindChild("Item3").gameObject);
        Assert.Null(game.Popup("UIGoodsTips"));

        // Entry 301 is not claimable, so this click must send nothing. Entry 302 below is
        // claimable, and its click sends ReqGetAward with 302.
        Host.Click(row.transform.FindChild("Btn_GetReward").gameObject);
        Assert.True(game.NothingSent());
        // Reusing the row for another entry rebuilds its goods list, so the second child now shows
        // Item1 instead of Item1002.
        row.SetData(Entry(3, 302));
        Assert.Equal("Item1001", list.GetChild(0).name);
        Assert.Equal("Item1", list.GetChild(1).name);
        Host.Click(row.transform.FindChild("Btn_GetReward").gameObject);
        ReqGetAwardMessage msg = game.Receive<ReqGetAwardMessage>(out int id);
        Assert.Equal((int)Protos_Login.ReqGetAward, id);
        Assert.Equal(302, msg.actionId);
    }

    [Fact]
    public void CelebrationListsRowsUpdatesThemAndReusesThemAfterClose()
    {
        game.NewPlayer();
        CelebrationOfAll window = game.Open<CelebrationOfAll>("CelebrationOfAll");
        // The host is stepped around Open so that the window's frame-driven work runs before the
        // grid is inspected.
        Host.Step(0.02f);
        window.Open(23);
        Host.Step(0.02f);
        Transform grid = window.transform.FindChild("ActivePanel/Grid");
        Assert.Equal(new List<int> { 2301, 2302 }, ActiveRows(grid));
        // Rows are spaced 100 units apart, so the row at index 1 sits at y = -100.
        Assert.Equal(-100f, grid.GetChild(1).localPosition.y);
        Assert.Equal(new Vector3(103, 20, 0), grid.GetComponent<SpringPosition>().target);
        Assert.Equal("Event time: 2026-12-01 00:00~2036-12-31 23:59", Text(window.transform, "TimeLimit"));
        Assert.Equal("VIP 3 players: 2/5", Text(grid.GetChild(0), "namelabel"));

        // An update reporting 6 players against a target of 5 shows 5/5 in green, and the claim
        // button switches to the SK__button5 sprite.
        window.UpdateAction(new List<RewardData> { new RewardData() { rewardModelId = 2301, rewardNum = 6 } });
        Assert.Equal("VIP 3 players: [00ff00]5/5[-]", Text(grid.GetChild(0), "namelabel"));
        Assert.Equal("SK__button5", Sprite(grid.GetChild(0), "Btn_GetReward/bg"));
        Chargemoney claimed = Entry(23, 2302);
        // Entry 2302 is marked claimed only for this call; the finally block puts back 2, its
        // table value, before any later test reads it.
        try
        {
            claimed.isGetReward = 1;
            window.UpdateActionBtn(claimed);
        }
        finally
        {
            claimed.isGetReward = 2;
        }
        Assert.Equal("Claimed", Text(grid.GetChild(1), "Btn_GetReward/namelabel"));

        // Close deactivates the window and its rows. A second Open reuses the same two row objects
        // instead of adding more, and the label shows 2/5 again, so the pushed update does not
        // carry over.
        window.Close();
        Assert.False(window.gameObject.activeSelf);
        Assert.Empty(ActiveRows(grid));
        window.Open(23);
        Assert.Equal(2, grid.childCount);
        Assert.Equal(new List<int> { 2301, 2302 }, ActiveRows(grid));
        Assert.Equal("VIP 3 players: 2/5", Text(grid.GetChild(0), "namelabel"));
    }

    [Fact]
    public void DayPayHeaderFollowsTypeAndRowsAreUpdatedAndPooled()
    {
        Player player = game.NewPlayer();
        // ChargemoneyTotal is keyed by action type; the value 60 is what the today's top-up
        // counter shows for type 25.
        player.ChargemoneyTotal[25] = 60;
        UIDayPayAction window = game.Open<UIDayPayAction>("UIDayPayAction");
        Host.Step(0.02f);
        window.Open(25);
        Host.Step(0.02f);
        Transform w = window.transform;
        Assert.Equal("Chongzhi08", w.FindChild("TopTexture/top0").GetComponent<UITexture>().mainTexture.name);
        Assert.Equal("Today's top-up:", Text(w, "TodayPay/label"));
        Assert.Equal("60", Text(w, "TodayPay/value"));
        Assert.True(w.FindChild("TodayPay/zhuanshi").gameObject.activeInHierarchy);
        Assert.True(w.FindChild("Btn_GoPay").gameObject.activeSelf);
        Assert.True(w.FindChild("TimeLimit").gameObject.activeSelf);
        Assert.False(w.FindChild("Desc").gameObject.activeSelf);
        Transform grid = w.FindChild("ActivePanel/Grid");
        Assert.Equal(new List<int> { 2501, 2502 }, ActiveRows(grid));

        Chargemoney entry = Entry(25, 2501);
        // For this update, the player total rises to 120 and entry 2501 becomes claimable. The
        // header value follows the new total and the first row's button turns to SK__button5.
        // isGetReward then returns to its baseline of 0.
        try
        {
            player.ChargemoneyTotal[25] = 120;
            entry.isGetReward = 2;
            window.UpdateAction(entry);
        }
        finally
        {
            entry.isGetReward = 0;
        }
        Assert.Equal("120", Text(w, "TodayPay/value"));
        Assert.Equal("Chongzhi08", w.FindChild("TopTexture/top0").GetComponent<UITexture>().mainTexture.name);
        Assert.Equal("SK__button5", Sprite(grid.GetChild(0), "Btn_GetReward/bg"));

        window.Close();
        Assert.False(window.gameObject.activeSelf);
        // Type 8 reuses the pooled rows: two children remain, but only entry 801 is active. The
        // header switches to a description, and the top-up counter and pay button are hidden.
        window.Open(8);
        Host.Step(0.02f);
        Assert.Equal(2, grid.childCount);
        Assert.Equal(new List<int> { 801 }, ActiveRows(grid));
        Assert.Equal("Chongzhi13", w.FindChild("TopTexture/top0").GetComponent<UITexture>().mainTexture.name);
        Assert.Equal("Log in during the event to claim your rewards.", Text(w, "Desc"));
        Assert.True(w.FindChild("Desc").gameObject.activeSelf);
        Assert.False(w.FindChild("TodayPay").gameObject.activeSelf);
        Assert.False(w.FindChild("Btn_GoPay").gameObject.activeSelf);

        // After Open(3), updating with a type 3 entry brings back the Chongzhi08 header that type
        // 8 had replaced.
        window.Open(3);
        window.UpdateAction(Entry(3, 301));
        Assert.Equal("Chongzhi08", w.FindChild("TopTexture/top0").GetComponent<UITexture>().mainTexture.name);
    }

    [Fact]
    public void PayPackShowsPriceTierBonusAndMonthlyCard()
    {
        PayMItem first = game.Open<PayMItem>("PayMItem");
        // Entry 101 is a first-purchase pack, with the Icon_tag105 tag and text in showlabel2.
        // Entry 102 below gets Icon_tag10 and an empty showlabel2.
        first.LoadData(Entry(1, 101));
        Transform t = first.transform;
        Assert.Equal("Goods_00034", Sprite(t, "Icon"));
        Assert.Equal("120", Text(t, "valuelabel"));
        Assert.Equal("$6", Text(t, "CostShow/label"));
        Assert.Equal("Icon_tag105", Sprite(t, "paytimes/frist"));
        Assert.Equal("Bonus: 126 diamonds", Text(t, "showlabel1"));
        Assert.Equal("First purchase bonus", Text(t, "showlabel2"));
        Assert.Equal(new object[] { 101, 600, 1, "com.game.diamond120", "com.game.diamond120" },
            new object[] { first.hid, first.money, first.type, first.purchasename, first.getMiGuValue() });

        PayMItem again = game.Open<PayMItem>("PayMItem");
        again.LoadData(Entry(1, 102));
        Assert.Equal("Goods_00033", Sprite(again.transform, "Icon"));
        Assert.Equal("Icon_tag10", Sprite(again.transform, "paytimes/frist"));
        Assert.Equal("Bonus: 32 diamonds", Text(again.transform, "showlabel1"));
        Assert.Equal(string.Empty, Text(again.transform, "showlabel2"));

        PayMItem monthly = game.Open<PayMItem>("PayMItem");
        // Entry 104 is the monthly card: it fills Label_monthly and hides the paytimes tag.
        monthly.LoadData(Entry(1, 104));
        Assert.Equal("Goods_00010", Sprite(monthly.transform, "Icon"));
        Assert.Equal("(300", Text(monthly.transform, "valuelabel"));
        Assert.Equal("Monthly card", Text(monthly.transform, "Label_monthly"));
        Assert.False(monthly.transform.FindChild("paytimes/frist").gameObject.activeSelf);
    }

    [Fact]
    public void ClaimStatesAndTheCelebrationVipBranch()
    {
        game.NewPlayer();
        PayRewardItem row = game.Open<PayRewardItem>("PayRewardItem");
        GameObject button = row.transform.FindChild("Btn_GetReward").gameObject;
        // Entry 2301 is changed step by step below. The finally block restores q_vipNum 2 and
        // isGetReward 0, the table values that other tests expect, such as the 2/5 labels.
        Chargemoney entry = Entry(23, 2301);
        try
        {
            row.SetData(entry, 23);
            Assert.Equal("SK__button5hb", Sprite(row.transform, "Btn_GetReward/bg"));
            Assert.Equal("Claim", Text(row.transform, "Btn_GetReward/namelabel"));

            entry.q_vipNum = 5;
            // Even with q_vipNum 5, calling SetData without the type 23 argument leaves the
            // SK__button5hb sprite; only the call that passes 23 switches it.
            row.SetData(entry);
            Assert.Equal("SK__button5hb", Sprite(row.transform, "Btn_GetReward/bg"));
            row.SetData(entry, 23);
            Assert.Equal("SK__button5", Sprite(row.transform, "Btn_GetReward/bg"));
            Assert.Equal("VIP 3 players: [00ff00]5/5[-]", Text(row.transform, "namelabel"));
            // While isGetReward is 0, the click still sends nothing, even though the sprite is
            // SK__button5.
            Host.Click(button);
            Assert.True(game.NothingSent());
            // UpdateVipShow replaces the shown count, and 3 of 5 drops the button back to
            // SK__button5hb.
            row.UpdateVipShow(3);
            Assert.Equal("VIP 3 players: 3/5", Text(row.transform, "namelabel"));
            Assert.Equal("SK__button5hb", Sprite(row.transform, "Btn_GetReward/bg"));

            // State 1 reads Claimed, and a later VIP update neither changes the text back nor
            // makes the click send anything.
            entry.isGetReward = 1;
            row.SetData(entry, 23);
            Assert.Equal("SK__button5hb", Sprite(row.transform, "Btn_GetReward/bg"));
            Assert.Equal("Claimed", Text(row.transform, "Btn_GetReward/namelabel"));
            row.UpdateVipShow(9);
            Assert.Equal("Claimed", Text(row.transform, "Btn_GetReward/namelabel"));
            Host.Click(button);
            Assert.True(game.NothingSent());

            // Only state 2 both shows Claim on SK__button5 and sends ReqGetAward for 2301.
            entry.isGetReward = 2;
            row.SetData(entry, 23);
            Assert.Equal("SK__button5", Sprite(row.transform, "Btn_GetReward/bg"));
            Assert.Equal("Claim", Text(row.transform, "Btn_GetReward/namelabel"));
            Host.Click(button);
            Assert.Equal(2301, game.Receive<ReqGetAwardMessage>(out int id).actionId);
        }
        finally
        {
            entry.q_vipNum = 2;
            entry.isGetReward = 0;
        }
    }

    [Fact]
    public void PeriodFilterKeepsOpenEntriesAndClosedOnesShownWhenTimeOver()
    {
        game.NewPlayer();
        UIDayPayAction window = game.Open<UIDayPayAction>("UIDayPayAction");
        Host.Step(0.02f);
        Transform grid = window.transform.FindChild("ActivePanel/Grid");
        // 303 closed with qShowWhenTimeOver 0: hidden; 304 closed with 1: still shown.
        window.Open(3);
        Assert.Equal(new List<int> { 301, 302, 304 }, ActiveRows(grid));
        Assert.Equal("Event time: 2026-12-01 00:00~2036-12-31 23:59", Text(window.transform, "TimeLimit"));

        Chargemoney later = Entry(3, 304);
        string periods = later.qOpenCloseTime;
        try
        {
            // Builds a period that starts a year from now and lasts seven days, in the table's
            // "start|end" form. A period that has not started hides the entry even though
            // qShowWhenTimeOver is 1, so only 301 and 302 remain.
            DateTime open = DateTime.Now.AddYears(1);
            later.qOpenCloseTime = open.ToString("yyyy-MM-dd HH:mm:ss") + "|" + open.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss");
            // Close followed by Open rebuilds the filtered list, which is what makes the changed
            // period take effect.
            window.Close();
            window.Open(3);
            Assert.Equal(new List<int> { 301, 302 }, ActiveRows(grid));
        }
        finally
        {
            // The original string goes back so that later opens of type 3 list 304 again.
            later.qOpenCloseTime = periods;
        }
    }

    [Fact]
    public void DescriptionFollowsTheActionType()
    {
        Player player = game.NewPlayer();
        // These totals feed the spend labels: 150 of 1000 is below target and shown in red, while
        // 3000 of 3000 meets it and is shown plain.
        player.ChargemoneyTotal[5] = 150;
        player.ChargemoneyTotal[6] = 3000;
        PayRewardItem row = game.Open<PayRewardItem>("PayRewardItem");
        Dictionary<int, string> expected = new Dictionary<int, string>()
        {
            { 502, "Spend [ff0000]150[-]/1000 diamonds today" },
            { 601, "Spend 3000/3000 diamonds in total" },
            { 701, "Reach level 30 within 7 days" },
            { 801, "2026-12-01~2036-12-31Log in to claim the gift" },
            { 1101, "Top up 300 diamonds on consecutive days" },
            { 1201, "Spend 300 diamonds on consecutive days" },
            { 2301, "VIP 3 players: 2/5" },
        };
        foreach (KeyValuePair<int, string> pair in expected)
        {
            // The type is the id divided by 100 using integer division: 502 gives type 5, and 2301
            // gives type 23.
            row.SetData(Entry(pair.Key / 100, pair.Key));
            Assert.Equal(pair.Value, Text(row.transform, "namelabel"));
        }
    }
}
