/*
 * Drives the game's framework as a player would: startup singletons, clicks on window buttons,
 * popups such as goods tips, message boxes and tips, texture loading, Helper texts, the main
 * player built from a login reply, and the character preview. Input goes through Host.Click and
 * Host.Drag, and windows and popups are opened and found through GameFixture. Messages the client
 * would send are taken back with game.Receive, or checked absent with game.NothingSent. The class
 * shares the "game" collection, so its tests run one at a time over the same singletons.
 */
using System.Collections.Generic;
using com.game.proto;
using UnityEngine;
using Xunit;

[Collection("game")]
public class FrameworkTests
{
    private readonly GameFixture game;

    public FrameworkTests(GameFixture game)
    {
        this.game = game;
    }

    [Fact]
    public void GameAppStartsFromTheServerSetting()
    {
        // The chosen server comes from the startup setting, and startup has already loaded the
        // charge and goods tables. Repeated Instance reads give one object, and Helper.Instance is
        // the MySingleton instance.
        ServerInfo server = UnitySingleton<GameApp>.Instance.ChoseServerInfo;
        Assert.Equal("127.0.0.1", server.host);
        Assert.Equal(7100, server.port);
        Assert.True(UnitySingleton<DataManager>.Instance.ChargemoneyTable.Count >= 27);
        Assert.NotNull(UnitySingleton<GoodsManager>.Instance.GetGoods(1001));
        Assert.Same(UnitySingleton<GoodsManager>.Instance, UnitySingleton<GoodsManager>.Instance);
        Assert.Same(MySingleton<Helper>.Instance, Helper.Instance);
    }

    [Fact]
    public void ClickReachesTheNearestController()
    {
        UIBuyBuff buff = game.Open<UIBuyBuff>("UIBuyBuff");
        BrushTowerItem tower = new BrushTowerItem();
        tower.GoldCost = "1=100";
        tower.GemCost = "2=20";
        // SetInfo shows the window. The click on its Btn_Close child hides it again, with no
        // message sent.
        buff.SetInfo(tower);
        Assert.True(buff.gameObject.activeSelf);
        Host.Click(buff.transform.FindChild("Btn_Close").gameObject);
        Assert.False(buff.gameObject.activeSelf);
        Assert.True(game.NothingSent());
    }

    [Fact]
    public void GoodsTipsShowIconAndQualityFrame()
    {
        // Old popups are closed first so game.Popup finds the tips just opened. Goods 1001 has
        // quality 4, which gives the purple frame.
        game.ClosePopups();
        GoodsData goods = UnitySingleton<GoodsManager>.Instance.GetGoods(1001);
        UnitySingleton<UIManager>.Instance.ShowGoodsTips(goods, ShowType.SHOW_OTHER);
        Transform tips = game.Popup("UIGoodsTips").transform;
        Assert.Equal("Goods_00010", tips.FindChild("icon").GetComponent<UISprite>().spriteName);
        Assert.Equal("Goods_purple", tips.FindChild("bg").GetComponent<UISprite>().spriteName);
    }

    [Fact]
    public void ConfirmBoxAnswersTheWindowThatOpenedIt()
    {
        game.NewPlayer();
        GrowUpFundXM fund = game.Open<GrowUpFundXM>("GrowUpFundXM");
        // Opens the fund on type 22, tier 1, and closes other popups so the message box opened
        // next is the only one.
        fund.open(22, 1);
        game.ClosePopups();
        Host.Click(fund.transform.FindChild("Btn_Buy").gameObject);
        GameObject box = game.Popup("UIMessageBox");
        Assert.NotEqual(string.Empty, box.transform.FindChild("Label").GetComponent<UILabel>().text);
        // Cancel closes the box and sends nothing. A second Buy answered with OK sends the award
        // request and closes the box too.
        Host.Click(box.transform.FindChild("Btn_Cancel").gameObject);
        Assert.Null(game.Popup("UIMessageBox"));
        Assert.True(game.NothingSent());

        Host.Click(fund.transform.FindChild("Btn_Buy").gameObject);
        Host.Click(game.Popup("UIMessageBox").transform.FindChild("Btn_OK").gameObject);
        int id;
        ReqGetAwardMessage sent = game.Receive<ReqGetAwardMessage>(out id);
        Assert.True(sent.actionId > 0);
        Assert.Null(game.Popup("UIMessageBox"));

        // CreateTip puts its text into the Label of the UITip popup.
        UnitySingleton<UIManager>.Instance.CreateTip(true, 12, "tip text");
        Assert.Equal("tip text", game.Popup("UITip").transform.FindChild("Label").GetComponent<UILabel>().text);
    }

    [Fact]
    public void TexturesLoadIntoTheWidget()
    {
        UITexture banner = NGUITools.AddWidget<UITexture>(new GameObject("banner"));
        // The texture is applied and the widget is resized to the texture's 300 by 120 pixels. An
        // unknown name leaves mainTexture null.
        UnitySingleton<UIManager>.Instance.StartCoroutine(Helper.SetTextureMakePixelPerfect("Chongzhi22", banner));
        Assert.NotNull(banner.mainTexture);
        Assert.Equal(300, banner.width);
        Assert.Equal(120, banner.height);

        UITexture missing = NGUITools.AddWidget<UITexture>(new GameObject("missing"));
        UnitySingleton<UIManager>.Instance.StartCoroutine(Helper.SetTexture("NoSuchTexture", missing));
        Assert.Null(missing.mainTexture);
    }

    [Fact]
    public void HelperTextsOfTimesAndAttributes()
    {
        Helper helper = MySingleton<Helper>.Instance;
        // IsOnDate is true once the given time has passed, and false for a future time or an empty
        // string.
        Assert.True(helper.IsOnDate("2020-01-01 00:00:00"));
        Assert.False(helper.IsOnDate("2999-01-01 00:00:00"));
        Assert.False(helper.IsOnDate(string.Empty));

        List<ActivityTime> periods = new List<ActivityTime>();
        // An empty list gives an empty string. One period shows open~close without seconds, and
        // passing true keeps only the dates.
        Assert.Equal(string.Empty, helper.ShowActivityTime(periods));
        ActivityTime period = new ActivityTime();
        period.OpenTime = "2026-12-01 10:00:00";
        period.CloseTime = "2027-01-31 22:00:00";
        periods.Add(period);
        Assert.Equal("2026-12-01 10:00~2027-01-31 22:00", helper.ShowActivityTime(periods));
        Assert.Equal("2026-12-01~2027-01-31", helper.ShowActivityTime(periods, true));

        // 150 seconds is 0 h, 2 min and 30 s. Negative time shows as zero.
        Assert.Equal("00:02:30", helper.SetLastTimeShow(150, 2));
        Assert.Equal("00:00:00", helper.SetLastTimeShow(-5, 2));
        Assert.Equal("Attack", helper.GetAdditionString(1));
    }

    [Fact]
    public void MainPlayerComesFromTheLoginReply()
    {
        PlayerBase login = new PlayerBase();
        login.id = 77;
        login.name = "Hero";
        login.job = 2;
        login.level = 45;
        login.modelId = 1002;
        login.equips.Add(new Equipment());
        // The Player built from the login reply carries its id, name, job, level, model and single
        // equipment into the fields asserted below.
        UnitySingleton<PlayerManager>.Instance.SetMainPlayer(new Player(login));
        Player player = UnitySingleton<PlayerManager>.Instance.GetMainPlayer();
        Assert.Equal(new object[] { 77L, "Hero", 2, 45, 1002, 1 },
            new object[] { player.ID, player.DisName, player.byOccupation, player.byLevel, player.ModelID, player.GetCurEquip().Count });
        // Charge totals and goods counts are read from the player's dictionaries, with 0 for a
        // type never charged.
        Assert.Equal(0, player.GetChargemoneyTotalNumber(3));
        player.ChargemoneyTotal[3] = 600;
        player.GoodsNum[1001] = 2;
        Assert.Equal(600, player.GetChargemoneyTotalNumber(3));
        Assert.Equal(2, player.GetGoodsNum(1001));
        // Puts the default player back for later tests.
        game.NewPlayer();
    }

    [Fact]
    public void GoodsTableGivesGoodsAndIcons()
    {
        GoodsManager goods = UnitySingleton<GoodsManager>.Instance;
        // Unknown goods give null and an empty icon name. Level 6 gives the red icon and level 9
        // gives white.
        Assert.Null(goods.GetGoods(424242));
        Assert.Equal(4, goods.GetGoods(1001).Quality);
        Assert.Equal("Goods_00010", goods.GetGoodsIconName(1001));
        Assert.Equal(string.Empty, goods.GetGoodsIconName(424242));
        Assert.Equal("Goods_red", goods.GetLevelIconName(6));
        Assert.Equal("Goods_white", goods.GetLevelIconName(9));
    }

    [Fact]
    public void PreviewShowsTheModelAndSpinsOnDrag()
    {
        GameObject role = new GameObject("Role");
        PlayerDisplay display = new PlayerDisplay();
        display.ModelId = 1001;
        UIManager ui = UnitySingleton<UIManager>.Instance;
        // Showing a second model under the same parent replaces the first, which leaves one child
        // named after the new model id.
        ui.StartCoroutine(ui.ShowUICharacter(null, display, role));
        display.ModelId = 10201;
        ui.StartCoroutine(ui.ShowUICharacter(null, display, role));
        Assert.Equal(1, role.transform.childCount);
        Assert.Equal("10201", role.transform.GetChild(0).name);

        ui.SetUIRoleSpin(2, role.transform);
        // Spin speed 2 and a 10-pixel drag to the right turn the model by 10 × 2 = 20 degrees,
        // negative on y.
        Host.Drag(role, new Vector2(10, 0));
        Assert.Equal(-20f, role.transform.localEulerAngles.y);

        // GetUIBrushTower finds the window only while it exists and is shown, and Hide makes it
        // return null again.
        Assert.Null(ui.GetUIBrushTower());
        UIBrushTower tower = new GameObject("UIBrushTower").AddComponent<UIBrushTower>();
        Assert.Same(tower, ui.GetUIBrushTower());
        tower.Hide();
        Assert.Null(ui.GetUIBrushTower());
    }
}
