/*
 * Drives game windows through their prefab layouts on a shared fixture and checks what they
 * display, what requests they queue and how they react to clicks, drags and frame steps. Each test
 * opens windows through Open, which records the GameObject so that Dispose destroys it afterwards.
 * The constructor calls NewPlayer, and xUnit builds a new class instance for every test. Helpers
 * resolve slash-separated child paths under a window and read labels or sprites there. Queued
 * requests are taken with game.Receive, and tests that send end by asserting game.NothingSent.
 */
using System;
using System.Collections.Generic;
using com.game.proto;
using UnityEngine;
using Xunit;

/// <summary>Wardrobe, sweep, tower buff, strengthen list, NPC link and HUD text, from their layouts.</summary>
[Collection("game")]
public class WindowTests : IDisposable
{
    /// <summary>
    /// One fixture serves every test in the "game" collection, so anything it holds outlives a
    /// single test.
    /// </summary>
    private readonly GameFixture game;
    /// <summary>
    /// Holds every object opened through Open, in opening order, so that Dispose can remove them
    /// before the next test starts.
    /// </summary>
    private readonly List<GameObject> opened = new List<GameObject>();

    public WindowTests(GameFixture game)
    {
        this.game = game;
        game.NewPlayer();
    }

    public void Dispose()
    {
        // Unity's Destroy takes effect at the end of the current frame, not at once.
        foreach (GameObject go in opened)
            UnityEngine.Object.Destroy(go);
    }

    /// <summary>
    /// Use this rather than game.Open so that the window is tracked for Dispose.
    /// </summary>
    private T Open<T>(string layout) where T : Component
    {
        T c = game.Open<T>(layout);
        opened.Add(c.gameObject);
        return c;
    }

    /// <summary>
    /// FindChild gives null for a path that does not exist, so Text, Sprite and Click then throw a
    /// NullReferenceException instead of failing an assertion.
    /// </summary>
    private static Transform At(Component root, string path) => root.transform.FindChild(path);
    private static string Text(Component root, string path) => At(root, path).GetComponent<UILabel>().text;
    private static UISprite Sprite(Component root, string path) => At(root, path).GetComponent<UISprite>();
    private static void Click(Component root, string path) => Host.Click(At(root, path).gameObject);
    /// <summary>
    /// The model is the first child under Role, and its name is what the tests compare, for example
    /// "1001" before a try-on and "10207" after.
    /// </summary>
    private static string Model(UIFashion w) => At(w, "RightPanel/Player/Role").GetChild(0).name;
    /// <summary>
    /// Show must run before any reads, because it fills the suit and piece grids.
    /// </summary>
    private UIFashion Fashion()
    {
        UIFashion w = Open<UIFashion>("UIFashion");
        w.Show();
        return w;
    }

    /// <summary>
    /// Grid items are named by prefix plus a zero-based index, so Suits + "1" is the second suit.
    /// </summary>
    private const string Pieces = "LeftPanel/FashionPanel/Grid/FashionItem_", Suits = "LeftPanel/SuitPanel/Grid/SuitItem_";
    private const string Check = "LeftPanel/Btn_Activation/Checkmark";

    [Fact]
    public void FashionShowListsSuitsPiecesBonusesAndModel()
    {
        UIFashion w = Fashion();
        Assert.Equal("Hero Suit", Text(w, Suits + "1/Label"));
        // The first suit starts selected.
        Assert.True(At(w, Suits + "0").GetComponent<UIToggle>().value);
        UISprite icon = Sprite(w, Pieces + "1/Btn_Icon/icon");
        Assert.Equal("Goods_00202", icon.spriteName);
        // Pieces start gray; FashionServerAnswersWhitenCollectedIconsAndMarkSuitActive shows them
        // turning white once they are marked as collected.
        Assert.Equal(Color.gray, icon.color);
        Assert.Equal(80, icon.width);
        // The first suit has only pieces 0 and 1, so no third item exists.
        Assert.Null(At(w, Pieces + "2"));
        // Bonus names and values are parallel lines, each ending with "\n", the last one included.
        Assert.Equal("Attack\nDefence\n", Text(w, "RightPanel/Lable0/_Label"));
        Assert.Equal("+100\n+50\n", Text(w, "RightPanel/Lable0/Label"));
        Assert.Equal("1001", Model(w));
        // A 30-unit horizontal drag gives a yaw of -60, so the model turns against the drag at
        // twice its size.
        Host.Drag(At(w, "RightPanel/Player/Role").gameObject, new Vector2(30, 0));
        Assert.Equal(-60f, At(w, "RightPanel/Player/Role").localEulerAngles.y);
    }

    [Fact]
    public void FashionClicksSwitchSuitTryOnShowTipsAndRestore()
    {
        UIFashion w = Fashion();
        // Switching suits flips both toggles and queues one ReqCollectFashionMessage with suitId
        // 0.
        Click(w, Suits + "1");
        Assert.True(At(w, Suits + "1").GetComponent<UIToggle>().value);
        Assert.False(At(w, Suits + "0").GetComponent<UIToggle>().value);
        Assert.Equal(0, game.Receive<ReqCollectFashionMessage>(out _).suitId);
        // The second suit has a third piece, which the first suit lacks.
        Assert.Equal("Goods_00207", Sprite(w, Pieces + "2/Btn_Icon/icon").spriteName);
        Assert.Equal("Health\nAttack\n", Text(w, "RightPanel/Lable0/_Label"));
        Assert.Equal("+30\n+20\n", Text(w, "RightPanel/Lable0/Label"));
        Click(w, Pieces + "2/Btn_Try");
        Assert.Equal("10207", Model(w));
        // Popups are closed first, so the tip found below is the one this click opened.
        game.ClosePopups();
        Click(w, Pieces + "0/Btn_Icon");
        Assert.Equal("Goods_00203", Sprite(game.Popup("UIGoodsTips").transform, "icon").spriteName);
        Click(w, "RightPanel/Btn_Restore");
        Assert.Equal("1001", Model(w));
    }

    [Fact]
    public void FashionServerAnswersWhitenCollectedIconsAndMarkSuitActive()
    {
        UIFashion w = Fashion();
        // Piece flags false and true for suit 0 map to piece 0 staying gray and piece 1 turning
        // white.
        w.ShowFashionIcon(new List<int> { 1 }, new Dictionary<int, List<int>> { { 0, new List<int> { 2001, 2002 } } },
            new Dictionary<int, List<bool>> { { 0, new List<bool> { false, true } } });
        Assert.Equal(Color.gray, Sprite(w, Pieces + "0/Btn_Icon/icon").color);
        Assert.Equal(Color.white, Sprite(w, Pieces + "1/Btn_Icon/icon").color);
        w.ShowSuitActive(new List<int> { 1 });
        // The checkmark follows this argument: 2 gives SK__button5 and 1 gives SK__button2, the
        // same sprites as states 1 and 2 in WardrobeActivationStates.
        w.ShowCollectFashionSucess(2);
        Assert.Equal("SK__button5", Sprite(w, Check).spriteName);
        w.ShowCollectFashionSucess(1);
        Assert.Equal("SK__button2", Sprite(w, Check).spriteName);
    }

    [Fact]
    public void WardrobeActivationStates()
    {
        UIFashion w = Fashion();
        Click(w, Suits + "1");
        // Takes the suit-switch request so that the Receive in the loop sees only the activation
        // send.
        game.Receive<ReqCollectFashionMessage>(out _);
        string[] sprites = { "SK__button5hb", "SK__button5", "SK__button2" };
        string[] tips = { "Collect every piece of the suit first.", "Activate", "This suit is already active." };
        for (int state = 0; state < 3; state++)
        {
            // The second list element sets the state. The button label stays "Activate" in every
            // state, while the checkmark sprite and the tip change.
            w.ShowSuitActive(new List<int> { 0, state });
            Assert.Equal("Activate", Text(w, "LeftPanel/Btn_Activation/Label"));
            Assert.Equal(sprites[state], Sprite(w, Check).spriteName);
            game.ClosePopups();
            Click(w, "LeftPanel/Btn_Activation");
            Assert.Equal(tips[state], Text(game.Popup("UITip").transform, "Label"));
            // Only state 1 sends, with suitId 2; states 0 and 2 only show a tip, which the
            // NothingSent check below confirms.
            if (state == 1)
                Assert.Equal(2, game.Receive<ReqCollectFashionMessage>(out _).suitId);
        }
        Assert.True(game.NothingSent());
    }

    /// <summary>
    /// goods holds pairs of model id and count; an odd-length array makes goods[i + 1] run past the
    /// end.
    /// </summary>
    private UI_ZoneSweep Sweep(params int[] goods)
    {
        UI_ZoneSweep w = Open<UI_ZoneSweep>("UI_ZoneSweep");
        w.Show(2001);
        List<RewardGoods> list = new List<RewardGoods>();
        for (int i = 0; i < goods.Length; i += 2)
            list.Add(new RewardGoods { goodsModelId = goods[i], goodsNum = goods[i + 1] });
        // The 20 passed here is shown as the diamond cost on the sweep button.
        w.SetSweepReward(2001, list, 20);
        return w;
    }

    [Fact]
    public void SweepClicksOpenTipsSendAndClose()
    {
        UI_ZoneSweep w = Sweep(34050, 5000, 1002, 3);
        // Six 0.1-second steps let the reward effect finish; the next test shows effect01 inactive
        // afterwards.
        for (int f = 0; f < 6; f++)
            Host.Step(0.1f);
        game.ClosePopups();
        // 34050 goes to the gold label, so slot reward00 holds item 1002, whose tip shows
        // Goods_00020.
        Click(w, "center/reward00");
        Assert.Equal("Goods_00020", Sprite(game.Popup("UIGoodsTips").transform, "icon").spriteName);
        game.ClosePopups();
        // With only one item slot filled, reward05 opens no tip.
        Click(w, "center/reward05");
        Assert.Null(game.Popup("UIGoodsTips"));
        Click(w, "btn/btn_sweep");
        Assert.Equal(2001, game.Receive<ReqCheckSweepMessage>(out _).zoneModelId);
        Click(w, "btn/btn_close");
        Assert.False(w.gameObject.activeSelf);
        // Closing also moves the window down to y -600.
        Assert.Equal(-600f, w.transform.localPosition.y);
    }

    [Fact]
    public void SweepCurrenciesGoToLabelsOtherGoodsToSlots()
    {
        // 34050, 34052 and 34051 fill the gold, exp and lilian labels whatever their order, while
        // 1002 and 1004 take slots 00 and 01 in input order.
        UI_ZoneSweep w = Sweep(34050, 5000, 1002, 3, 34052, 1200, 34051, 30, 1004, 1);
        Assert.Equal(("5000", "1200", "30", "20"), (Text(w, "top/label_gold"), Text(w, "top/label_exp"),
            Text(w, "top/label_lilian"), Text(w, "btn/btn_sweep/cost/label_diamond")));
        Assert.True(At(w, "effectMove/effect01").gameObject.activeSelf);
        for (int f = 0; f < 6; f++)
            Host.Step(0.1f);
        Assert.False(At(w, "effectMove/effect01").gameObject.activeSelf);
        // The effect ends its move on the slot it announces.
        Assert.Equal(At(w, "center/reward01").localPosition, At(w, "effectMove/effect01").localPosition);
        Assert.Equal(("Goods_00022", "Goods_blue", "1"), (Sprite(w, "center/reward01/reward").spriteName,
            Sprite(w, "center/reward01/bg").spriteName, Text(w, "center/reward01/num")));
        // Slots left unused show the ZB_empty background.
        Assert.Equal("ZB_empty", Sprite(w, "center/reward02/bg").spriteName);
    }

    [Fact]
    public void BuyBuffShowsCostsAndSendsBuys()
    {
        UIBuyBuff w = Open<UIBuyBuff>("UIBuyBuff");
        List<BrushTowerItem> floors = UnitySingleton<DataManager>.Instance.BrushTowerInfo.BrushList;
        // SetInfo with floors[3] leaves the window hidden.
        w.SetInfo(floors[3]);
        Assert.False(w.gameObject.activeSelf);
        w.SetInfo(floors[1]);
        Assert.Equal("Buy a tower buff for 2000 gold or 20 diamonds.", Text(w, "DescLabel"));
        Click(w, "Btn_GoldBuy");
        Assert.False(w.gameObject.activeSelf);
        ReqSweepTowerBuffMessage msg = game.Receive<ReqSweepTowerBuffMessage>(out _);
        // Gold buys send costType 1. towerFloor is 2 for floors[1] and 3 for floors[2], one above
        // the list index in these cases.
        Assert.Equal((1, 2), (msg.costType, msg.towerFloor));
        w.SetInfo(floors[2]);
        Click(w, "Btn_GemBuy");
        msg = game.Receive<ReqSweepTowerBuffMessage>(out _);
        Assert.Equal((2, 3), (msg.costType, msg.towerFloor));
        w.SetInfo(floors[0]);
        // Closing sends nothing, as the NothingSent check confirms.
        Click(w, "Btn_Close");
        Assert.False(w.gameObject.activeSelf);
        Assert.True(game.NothingSent());
    }

    [Fact]
    public void FullStrengthenRowsShowReachedLevelsAndStackByHeight()
    {
        FullStrengthenUP w = Open<FullStrengthenUP>("FullStrengthenUP");
        w.SetData(30);
        Transform grid = At(w, "Panel/UIGrid");
        // SetData(30) marks all three rows as reached.
        Assert.Equal("All equipment +20: attack +10%", Text(grid.GetChild(1), "desc"));
        Assert.True(At(grid.GetChild(2), "reached").gameObject.activeSelf);
        w.SetData(10);
        // Lowering the value to 10 keeps the same three rows and only restyles them: the reached
        // row turns green, and the others turn gray with their marker hidden.
        Assert.Equal(3, grid.childCount);
        Assert.Equal(Color.green, At(grid.GetChild(0), "desc").GetComponent<UILabel>().color);
        Assert.Equal(Color.gray, At(grid.GetChild(1), "desc").GetComponent<UILabel>().color);
        Assert.False(At(grid.GetChild(1), "reached").gameObject.activeSelf);
        // One step lets the grid reposition before the positions are read.
        Host.Step(0.02f);
        // Rows stack by their own heights. Row 1 starts at -80, so row 0 is 80 high; row 2 starts
        // at -140, so row 1 is 60 high. That matches row 2's 60-high collider.
        Assert.Equal(new[] { 0f, -80f, -140f }, new[] { grid.GetChild(0).localPosition.y, grid.GetChild(1).localPosition.y, grid.GetChild(2).localPosition.y });
        Assert.Equal(60f, grid.GetChild(2).GetComponent<BoxCollider>().size.y);
    }

    private UINPCSelecLink Link(string text, int desc, int buttons)
    {
        // The link row is the "Link" child of the grid layout; the grid object is what Open tracks
        // for Dispose.
        UINPCSelecLink row = Open<UIGrid>("UINPCSelecLink").transform.FindChild("Link").GetComponent<UINPCSelecLink>();
        row.SetInfo("npc_shop", desc, text, buttons);
        return row;
    }

    [Fact]
    public void NpcLinkShowsIconAndTextWithTheIconLeftOfTheFrame()
    {
        // With empty text, the label comes from description id 720401.
        UINPCSelecLink row = Link("", 720401, 2);
        Assert.Equal("Accept the quest", Text(row, "Label"));
        Assert.Equal("npc_shop", Sprite(row, "Icon_obj/Icon").spriteName);
        Assert.Equal(205, Sprite(row, "Bg_Frame").width);
        Assert.Equal((20f, 30f, -92f), (At(row, "Bg_Frame").localPosition.x, At(row, "Label").localPosition.x, At(row, "Icon_obj").localPosition.x));
    }

    [Fact]
    public void NpcLinkWidthRules()
    {
        // With a long text and three buttons, Bg_Check is 375 wide and the grid cell is 210 wide.
        UINPCSelecLink row = Link("Ask about the dragon in the north", -1, 3);
        Assert.Equal(375, Sprite(row, "Bg_Check").width);
        Assert.Equal(210f, row.transform.parent.GetComponent<UIGrid>().cellWidth);
        Host.Drag(row.gameObject, new Vector2(-40, 25));
        // A drag moves the parent grid horizontally only; the 25 vertical units are dropped.
        Assert.Equal(new Vector3(-40, 0, 0), row.transform.parent.localPosition);

        row = Link("Accept the quest", -1, 1);
        Assert.Equal(155, Sprite(row, "Bg_Frame").width);
        // A one-button row gets no UIDragObject.
        Assert.Null(row.GetComponent<UIDragObject>());

        row = Link("Buy", -1, 2);
        Assert.Equal(155, Sprite(row, "Bg_Check").width);
        // With a 155-wide frame the icon sits at -35, against -92 beside the 205-wide frame in the
        // previous test.
        Assert.Equal((20f, -35f), (At(row, "Label").localPosition.x, At(row, "Icon_obj").localPosition.x));
    }

    /// <summary>
    /// The index is child order, which is the order in which labels were created.
    /// </summary>
    private static UILabel Hud(HUDText h, int i) => h.transform.GetChild(i).GetComponent<UILabel>();

    [Fact]
    public void HudTextShowsTextTalkSizeAndDropsZeroAndDisabled()
    {
        HUDText h = Open<HUDText>("HUDText");
        h.Init(5);
        // A numeric 0 creates no label.
        h.Add(0, Color.red, 1f);
        Assert.Equal(0, h.transform.childCount);
        h.Add("Hello", Color.white, 1f, ShowHUDType.TALK);
        // A TALK label uses size 22 and takes the depth 5 given to Init.
        Assert.Equal(("Hello", 22, 5), (Hud(h, 0).text, Hud(h, 0).fontSize, Hud(h, 0).depth));
        h.ClearAll();
        Host.Step(0.02f);
        // After ClearAll the label object remains, but the label itself is disabled.
        Assert.False(Hud(h, 0).enabled);
        // The cleared TALK label is reused at the default size.
        h.Add("Again", Color.white, 1f);
        Assert.Equal(("Again", 20, 1), (Hud(h, 0).text, Hud(h, 0).fontSize, h.transform.childCount));
        // While the component is disabled, Add creates nothing.
        h.enabled = false;
        h.Add(9, Color.green, 1f);
        Assert.Equal(1, h.transform.childCount);
        // A recent text is no merge target for a number: it keeps its type and place.
        h.enabled = true;
        h.Add(-8, Color.red, 1f, ShowHUDType.TOPLEFT);
        Host.Step(0.02f);
        Assert.Equal(-50f, Hud(h, 0).transform.localPosition.y);
    }

    [Fact]
    public void HudMergesSameSignWithinASecondAndRemovesAfterTheCurves()
    {
        HUDText h = Open<HUDText>("HUDText");
        h.Init(5);
        Host.Step(0.02f);
        // Same-sign numbers within a second merge into one label: -30 and -20 become "-50", while
        // +15 gets a second label.
        h.Add(-30, Color.red, 0f);
        h.Add(-20, Color.red, 0f);
        h.Add(15, Color.green, 0f);
        Assert.Equal(("-50", "+15"), (Hud(h, 0).text, Hud(h, 1).text));
        // After 1.5 seconds the merged label has risen and faded to an alpha between 0.5 and 0.9.
        Host.Step(1.5f);
        Assert.True(Hud(h, 0).transform.localPosition.y > -50);
        Assert.InRange(Hud(h, 0).alpha, 0.5f, 0.9f);
        // A second and a half after the merge, -5 no longer joins "-50" and starts a third label.
        h.Add(-5, Color.red, 0f);
        Assert.Equal(("-50", "-5"), (Hud(h, 0).text, Hud(h, 2).text));
        Host.Step(2f);
        // After 3.5 seconds label 0 is inactive, while label 2, added 2 seconds earlier, is still
        // active.
        Assert.False(Hud(h, 0).gameObject.activeSelf);
        Assert.True(Hud(h, 2).gameObject.activeSelf);
        Host.Step(2f);
        h.Add(7, Color.green, 0f);
        // The +7 reuses the object at index 2 instead of adding one, so the child count stays at
        // 3.
        Assert.Equal(("+7", true, 3), (Hud(h, 2).text, Hud(h, 2).gameObject.activeSelf, h.transform.childCount));
    }
}
