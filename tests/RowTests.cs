/*
 * Opens achievement, title, login-day and online reward rows from their layouts and checks what
 * each row shows and sends. Each row takes its state from the shared DataManager dictionaries, so
 * the helpers write that state under the row's id before calling the row's setter. Checks use
 * child paths, button visibility, the UIGoodsTips popup and messages caught by the fixture. The
 * online rows also depend on Host.Step to drive their countdown.
 */
using com.game.proto;
using UnityEngine;
using Xunit;

/// <summary>
/// Achievement, title and login/online reward rows, each opened from its layout.
/// </summary>
[Collection("game")]
public class RowTests
{
    private readonly GameFixture game;
    /// <summary>
    /// This is the DataManager singleton, so values written here remain for later tests; each
    /// helper therefore overwrites its own key before use.
    /// </summary>
    private readonly DataManager data = UnitySingleton<DataManager>.Instance;

    public RowTests(GameFixture game)
    {
        this.game = game;
    }

    private static string Text(Component row, string path)
    {
        return row.transform.FindChild(path).GetComponent<UILabel>().text;
    }

    private static string Sprite(Component row, string path)
    {
        return row.transform.FindChild(path).GetComponent<UISprite>().spriteName;
    }

    private static bool Shown(Component row, string path)
    {
        return row.transform.FindChild(path).gameObject.activeSelf;
    }

    private static void Click(Component row, string path)
    {
        Host.Click(row.transform.FindChild(path).gameObject);
    }

    /// <summary>
    /// Stores the state under id 601 before SetAchieveData so the row sees it when its data is set.
    /// Type and maximum vary per test, while the icon and text ids stay fixed.
    /// </summary>
    private AchieveItem Achievement(int type, int max, AchInfo state)
    {
        data.AchInfos[601] = state;
        AchieveItem row = game.Open<AchieveItem>("AchieveItem");
        row.SetAchieveData(new AchievementInfo() { AchID = 601, AchType = type, Icon = "Ach_01", Name = 720300, DescID = 720301, AchRewardStrID = 720302, AchMaxNum = max });
        return row;
    }

    /// <summary>
    /// Follows the same order for titles: the state goes under id 611 first, then the row's data is
    /// set.
    /// </summary>
    private TittleItem Title(TitleInfo state)
    {
        data.TitleInfos[611] = state;
        TittleItem row = game.Open<TittleItem>("TittleItem");
        row.SetTittleData(new TittleInfo() { TittleID = 611, Icon = "Title_11", TittleName = 720310, Describe = 720311, Desproperty = 720312 });
        return row;
    }

    /// <summary>
    /// Sets day 1's state to 0; online is the number of seconds already spent online, counted
    /// against DayTime.
    /// </summary>
    private Onlineitem Online(int dayTime, int online)
    {
        data.OnlineRewardDays[1] = 0;
        Onlineitem row = game.Open<Onlineitem>("Onlineitem");
        row.SetOnlineData(new OnlineReward() { DayID = 1, DayTime = dayTime, DayTimeDesc = 720320, Reward = "1002=5" }, online);
        return row;
    }

    [Fact]
    public void AchievementShowsTextsAndProgress()
    {
        // A count of 4 of 10 is shown in red as "4 / 10"; 12 reaches the maximum and shows
        // Completed in green instead of "12 / 10".
        AchieveItem row = Achievement(1, 10, new AchInfo() { finishNum = 4 });
        Assert.Equal("Ach_01", Sprite(row, "goodIcon/icon"));
        Assert.Equal("Novice Hunter", Text(row, "desc/label_desc"));
        Assert.Equal("Defeat 10 monsters", Text(row, "desc/label_conditionkey"));
        Assert.Equal("Reward: 10 diamonds", Text(row, "Reward/label_rewards"));
        Assert.Equal("[ff0000]4 / 10[-]", Text(row, "desc/label_conditions"));
        row = Achievement(1, 10, new AchInfo() { finishNum = 12 });
        Assert.Equal("[17e317]Completed[-]", Text(row, "desc/label_conditions"));
    }

    [Fact]
    public void AchievementClaimReachesServer()
    {
        // For type 10, finishNum is a bit mask: 14 is 1110b, so bits 1 to 3 are all set and 3 of 3
        // is reached. Because finishTime is also set, the claim button is shown.
        AchieveItem row = Achievement(10, 3, new AchInfo() { finishNum = 14, finishTime = 1700000000 });
        Click(row, "btn_Get");
        ReqAchAwardMessage msg = game.Receive<ReqAchAwardMessage>(out int id);
        Assert.Equal((int)Protos_Task.ReqAchAward, id);
        Assert.Equal(10, msg.achType);
        Assert.Equal(601, msg.achId);
    }

    [Fact]
    public void TitleShowsTextsAndOneControlPerState()
    {
        // A title with recvTime set and show true offers only btn_Canel; with show false it offers
        // only btn_Get; with no recvTime it shows only the sprite_noHas marker.
        TittleItem row = Title(new TitleInfo() { recvTime = 1700000000, show = true });
        Assert.Equal("Title_11", Sprite(row, "goodIcon/icon"));
        Assert.Equal("Dragon Slayer", Text(row, "label_desc"));
        Assert.Equal("[ff0000]Defeat the dragon[-]", Text(row, "label_conditions"));
        Assert.Equal("Attack +50", Text(row, "Reward/label_rewards"));
        Assert.Equal(new[] { false, true, false }, new[] { Shown(row, "btn_Get"), Shown(row, "btn_Canel"), Shown(row, "sprite_noHas") });
        row = Title(new TitleInfo() { recvTime = 1700000000, show = false });
        Assert.Equal(new[] { true, false, false }, new[] { Shown(row, "btn_Get"), Shown(row, "btn_Canel"), Shown(row, "sprite_noHas") });
        row = Title(new TitleInfo());
        Assert.Equal(new[] { false, false, true }, new[] { Shown(row, "btn_Get"), Shown(row, "btn_Canel"), Shown(row, "sprite_noHas") });
    }

    [Fact]
    public void TitleShowAndHideReachServer()
    {
        game.NewPlayer();
        // Both directions use the same ReqShowOrHideTitle message with the title id, so each
        // starting state is checked.
        foreach (bool shown in new[] { false, true })
        {
            TittleItem row = Title(new TitleInfo() { recvTime = 1700000000, show = shown });
            Click(row, shown ? "btn_Canel" : "btn_Get");
            ReqShowOrHideTitleMessage msg = game.Receive<ReqShowOrHideTitleMessage>(out int id);
            Assert.Equal((int)Protos_Login.ReqShowOrHideTitle, id);
            Assert.Equal(611, msg.titleId);
        }
    }

    [Fact]
    public void LoginRowsShowDayStateAndRewards()
    {
        // State 1 for day 2, with the current day also 2, shows only btn_Get.
        data.SevenRewardDays[2] = 1;
        ContinuedDayItem seven = game.Open<ContinuedDayItem>("ContinuedDayItem");
        // The reward string is a comma-separated list of id=count pairs. Two pairs fill goodIcon00
        // and goodIcon01 and the third slot is hidden; item 1004 gives the Goods_00022 icon on the
        // Goods_blue frame.
        seven.setData(new WelfareSevenReward() { DayID = 2, Reward = "1004=1,34050=10000" }, 2);
        Assert.Equal("2nd", Text(seven, "label_dayTittle"));
        Assert.Equal(new[] { true, false, false }, new[] { Shown(seven, "btn_Get"), Shown(seven, "btn_notGet"), Shown(seven, "btn_canot") });
        Assert.Equal("Goods_00022", Sprite(seven, "reward/goodIcon00/icon"));
        Assert.Equal("Goods_blue", Sprite(seven, "reward/goodIcon00/bg"));
        Assert.Equal("10000", Text(seven, "reward/goodIcon01/num"));
        Assert.False(Shown(seven, "reward/goodIcon02"));

        data.ThirtyRewardDays[4] = 2;
        ContinuedThirtyDayItem thirty = game.Open<ContinuedThirtyDayItem>("ContinuedThirtyDayItem");
        // State 2 for day 4, while the current day is 3, shows only btn_notGet; day 3 on the same
        // row shows only btn_canot. Titles use ordinal suffixes such as 4th and 3rd.
        thirty.setData(new ThirtyReward() { DayID = 4, Reward = "1006=1" }, 3);
        Assert.Equal("4th", Text(thirty, "label_dayTittle"));
        Assert.Equal(new[] { false, true, false }, new[] { Shown(thirty, "btn_Get"), Shown(thirty, "btn_notGet"), Shown(thirty, "btn_canot") });
        Assert.Equal("Goods_red", Sprite(thirty, "reward/goodIcon00/bg"));
        Assert.False(Shown(thirty, "reward/goodIcon01"));
        thirty.setData(new ThirtyReward() { DayID = 3, Reward = "1001=1" }, 3);
        Assert.Equal("3rd", Text(thirty, "label_dayTittle"));
        Assert.Equal(new[] { false, false, true }, new[] { Shown(thirty, "btn_Get"), Shown(thirty, "btn_notGet"), Shown(thirty, "btn_canot") });
    }

    [Fact]
    public void LoginRowsOpenTipsAndClaim()
    {
        data.SevenRewardDays[1] = 1;
        ContinuedDayItem seven = game.Open<ContinuedDayItem>("ContinuedDayItem");
        seven.setData(new WelfareSevenReward() { DayID = 1, Reward = "1001=50,1002=3" }, 2);
        game.ClosePopups();
        // goodIcon05 lies beyond the two rewards set, so clicking it opens no tips. goodIcon01
        // holds item 1002 and opens tips showing its icon.
        Click(seven, "reward/goodIcon05");
        Assert.Null(game.Popup("UIGoodsTips"));
        Click(seven, "reward/goodIcon01");
        Assert.Equal("Goods_00020", game.Popup("UIGoodsTips").transform.FindChild("icon").GetComponent<UISprite>().spriteName);
        Click(seven, "btn_Get");
        ReqGetWelfareMessage msg = game.Receive<ReqGetWelfareMessage>(out int id);
        Assert.Equal((int)Protos_Login.ReqGetWelfare, id);
        // The welfare type identifies the list: 2 for the seven-day row, 3 for the thirty-day row
        // below, and 1 for the online row.
        Assert.Equal(new[] { 2, 1 }, new[] { msg.type, msg.dayId });

        data.ThirtyRewardDays[5] = 1;
        ContinuedThirtyDayItem thirty = game.Open<ContinuedThirtyDayItem>("ContinuedThirtyDayItem");
        thirty.setData(new ThirtyReward() { DayID = 5, Reward = "1006=1" }, 3);
        game.ClosePopups();
        Click(thirty, "reward/goodIcon00");
        Assert.Equal("Goods_00024", game.Popup("UIGoodsTips").transform.FindChild("icon").GetComponent<UISprite>().spriteName);
        Click(thirty, "btn_Get");
        msg = game.Receive<ReqGetWelfareMessage>(out id);
        Assert.Equal(new[] { 3, 5 }, new[] { msg.type, msg.dayId });
    }

    [Fact]
    public void OnlineRowCountsDown()
    {
        // With 600 seconds required and 450 already spent, 150 seconds remain, shown as 00:02:30.
        Onlineitem row = Online(600, 450);
        Assert.Equal("Goods_00020", Sprite(row, "reward/good00/icon"));
        Assert.Equal("5", Text(row, "reward/good00/num"));
        Assert.False(Shown(row, "reward/good01"));
        Assert.Equal("Stay online for 10 minutes", Text(row, "desc/label_tittle"));
        Assert.Equal("Time left: [ff0000]00:02:30[-]", Text(row, "desc/label_reftime"));
        // Half a second leaves the label unchanged; the second half completes a whole second and
        // the label drops to 00:02:29, so the countdown only moves by accumulated whole seconds.
        Host.Step(0.5f);
        Assert.Equal("Time left: [ff0000]00:02:30[-]", Text(row, "desc/label_reftime"));
        Host.Step(0.5f);
        Assert.Equal("Time left: [ff0000]00:02:29[-]", Text(row, "desc/label_reftime"));
        Assert.True(Shown(row, "desc"));
        Assert.False(Shown(row, "btn_canget"));

        // Data set while the row is hidden, as for a list filled before it shows.
        row.gameObject.SetActive(false);
        row.SetOnlineData(new OnlineReward() { DayID = 1, DayTime = 1800, DayTimeDesc = 720321, Reward = "1002=5" }, 0);
        Assert.Equal("Stay online for 30 minutes", Text(row, "desc/label_tittle"));
    }

    [Fact]
    public void OnlineRowOpensTipsAndClaims()
    {
        data.OnlineRewardDays[2] = 1;
        Onlineitem row = game.Open<Onlineitem>("Onlineitem");
        // 1900 seconds online is past the 1800 required, so the row starts out claimable, with
        // btn_canget shown and desc hidden.
        row.SetOnlineData(new OnlineReward() { DayID = 2, DayTime = 1800, DayTimeDesc = 720321, Reward = "1001=20,1004=1" }, 1900);
        Assert.True(Shown(row, "btn_canget"));
        Assert.False(Shown(row, "desc"));
        game.ClosePopups();
        Click(row, "reward/good01");
        Assert.Equal("Goods_00022", game.Popup("UIGoodsTips").transform.FindChild("icon").GetComponent<UISprite>().spriteName);
        Click(row, "btn_canget");
        ReqGetWelfareMessage msg = game.Receive<ReqGetWelfareMessage>(out int id);
        Assert.Equal(new[] { 1, 2 }, new[] { msg.type, msg.dayId });
    }

    [Fact]
    public void Type10CountsSetBitsOneToMax()
    {
        // 11 = 1011b: bits 1 and 3 of 1..3 (bit 0 is not counted).
        AchieveItem row = Achievement(10, 3, new AchInfo() { finishNum = 11 });
        Assert.Equal("[ff0000]2 / 3[-]", Text(row, "desc/label_conditions"));
        // 15 = 1111b: bits 1..3 all set.
        row = Achievement(10, 3, new AchInfo() { finishNum = 15 });
        Assert.Equal("[17e317]Completed[-]", Text(row, "desc/label_conditions"));
    }

    [Fact]
    public void AchievementStatesShowButtonOrOneSprite()
    {
        // Below the maximum, no button is shown and the finished sprite is Dacheng2. At the
        // maximum with finishTime set, the button appears; once awardTime is also set, the button
        // hides and finished shows Dacheng.
        AchieveItem row = Achievement(1, 10, new AchInfo() { finishNum = 3 });
        Assert.False(Shown(row, "btn_Get"));
        Assert.True(Shown(row, "finished"));
        Assert.Equal("Dacheng2", Sprite(row, "finished"));
        row = Achievement(1, 10, new AchInfo() { finishNum = 10, finishTime = 1700000000 });
        Assert.True(Shown(row, "btn_Get"));
        Assert.False(Shown(row, "finished"));
        row = Achievement(1, 10, new AchInfo() { finishNum = 10, finishTime = 1700000000, awardTime = 1700000100 });
        Assert.False(Shown(row, "btn_Get"));
        Assert.True(Shown(row, "finished"));
        Assert.Equal("Dacheng", Sprite(row, "finished"));
    }

    [Fact]
    public void FightingRefusesTitleChange()
    {
        TittleItem row = Title(new TitleInfo() { recvTime = 1700000000, show = true });
        // The fight state is set on the player that NewPlayer returns; in that state the cancel
        // click only shows a UITip. The final NewPlayer call replaces this player so later tests
        // do not start in combat.
        game.NewPlayer().RState = RoleState.STATE_FIGHT;
        game.ClosePopups();
        Click(row, "btn_Canel");
        Assert.Equal("You cannot change titles while fighting.", game.Popup("UITip").transform.FindChild("Label").GetComponent<UILabel>().text);
        Assert.True(game.NothingSent());
        game.NewPlayer();
    }

    [Fact]
    public void CountdownReachingZeroMakesRowClaimable()
    {
        // With 2 seconds left, the row is still counting after one step and becomes claimable
        // after the second, showing 00:00:00. Reaching zero only changes the row; no message is
        // sent until the player claims.
        Onlineitem row = Online(600, 598);
        Host.Step(1f);
        Assert.False(Shown(row, "btn_canget"));
        Host.Step(1f);
        Assert.True(Shown(row, "btn_canget"));
        Assert.False(Shown(row, "btn_got"));
        Assert.False(Shown(row, "desc"));
        Assert.Equal("Time left: [ff0000]00:00:00[-]", Text(row, "desc/label_reftime"));
        Assert.True(game.NothingSent());
    }
}
