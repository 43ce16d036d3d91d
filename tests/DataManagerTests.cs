/*
 * Checks DataManager, a shared singleton, against its loaded tables and the player state it
 * tracks: guide progress, name and PK colours, wardrobe suits, VIP privileges, battle rankings,
 * tower monsters, charge tables and per-id reward records. The tests sit in the xUnit "game"
 * collection, which runs them one at a time, because every test reads and writes the same
 * DataManager and GameFixture player. Each test therefore sets up what it needs first. It puts
 * shared data back at its end, often with game.NewPlayer() or by removing the ids it added.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Script.AssetManage;
using com.game.proto;
using UnityEngine;
using Xunit;

[Collection("game")]
public class DataManagerTests
{
    private readonly GameFixture game;
    /// <summary>
    /// This field is read for each test instance, but the singleton is one object for every test,
    /// so changes made in one test survive into the next.
    /// </summary>
    private readonly DataManager data = UnitySingleton<DataManager>.Instance;

    public DataManagerTests(GameFixture game)
    {
        this.game = game;
    }

    /// <summary>
    /// Joins each reward as id=count in list order, so an assertion on this text also checks the
    /// order the table gave, e.g. 1001=10,1002=2.
    /// </summary>
    private static string Rewards(List<RewardData> list)
    {
        return string.Join(",", list.Select(r => r.rewardModelId + "=" + r.rewardNum));
    }

    [Fact]
    public void ShippedGuidesAreFinishedKeptForThePlayerAndCleared()
    {
        // The guide checks depend on the main player, so a fresh default player comes first.
        // SetGuideOver(-1) then starts from no finished guides, as the end of this test shows it
        // clears both the list and its saved copy.
        game.NewPlayer();
        data.SetGuideOver(-1);
        // Guide 12 is listed with index 103 and matches window trigger 5, 3, while the same
        // numbers under the Task trigger match nothing.
        Assert.True(data.HasThisGuide(GuideTriggerType.OpenWindow, 5, 3));
        Assert.Equal(103, data.GuideIndexList[data.GetGuideKey(12)]);
        Assert.False(data.HasThisGuide(GuideTriggerType.Task, 5, 3));

        // Finishing 102 and then 101 closes the window guide and saves each finished id behind an
        // underscore in finish order, giving _102_101.
        data.SetGuideOver(102);
        data.SetGuideOver(101);
        Assert.False(data.HasThisGuide(GuideTriggerType.OpenWindow, 5, 3));
        Assert.Equal("_102_101", LocalSetting.GetString("TesterK_GO1"));
        // Clearing the in-memory list and making a new player still leaves the guide closed, so
        // the finished state is kept outside the cleared list.
        data.OverGuideList.Clear();
        game.NewPlayer();
        Assert.False(data.HasThisGuide(GuideTriggerType.OpenWindow, 5, 3));
        Assert.False(data.HasThisGuide(GuideTriggerType.Task, 1, 1));

        // Passing -1 reopens the guide and empties the saved string, which leaves the next test
        // with no finished guides.
        data.SetGuideOver(-1);
        Assert.True(data.HasThisGuide(GuideTriggerType.OpenWindow, 5, 3));
        Assert.Equal(string.Empty, LocalSetting.GetString("TesterK_GO1"));
    }

    [Fact]
    public void NameAndPkColoursFollowTheirTables()
    {
        // Quality 4 maps to a colour and a name. Qualities 8 and 7 are not in the tables and give
        // an empty string rather than failing.
        Assert.Equal("[a335ee]", data.GetNameColor(4));
        Assert.Equal(string.Empty, data.GetNameColor(8));
        Assert.Equal("Epic", data.GetNameQuailty(4));
        Assert.Equal(string.Empty, data.GetNameQuailty(7));
        Assert.Equal("[ff0000]", data.GetPKColor(3));
        Assert.Equal(string.Empty, data.GetPKColor(2));

        // _GetPKColor reads the main player's bAttackModel. Mode 3 yields the red tag, the name
        // and the closing [-]. Mode 2 has no colour in the table, so only the name and [-] remain.
        // Mode 9 gives an empty string even when 3 is passed, so the player's mode decides the
        // result.
        Player player = game.NewPlayer();
        player.bAttackModel = 3;
        Assert.Equal("[ff0000]Slaughter[-]", data._GetPKColor(3));
        player.bAttackModel = 2;
        Assert.Equal("Guild[-]", data._GetPKColor(2));
        player.bAttackModel = 9;
        Assert.Equal(string.Empty, data._GetPKColor(3));
    }

    [Fact]
    public void WardrobeSuitsParseByOccupation()
    {
        // Three suits are loaded, keyed 1 to 3 as the indexer below shows, and an unknown suit
        // gives null.
        Assert.Equal(3, data.WardrobeDatas.Count);
        Assert.Equal(750201, data.GetWardrobeInfo(2).wa_name);
        Assert.Null(data.GetWardrobeInfo(99));
        WardrobeData all = data.WardrobeDatas[1], bySex = data.WardrobeDatas[2], none = data.WardrobeDatas[3];

        // Occupation 1: its own group of suit 2 plus the group marked 0; "type=value" split in two.
        game.NewPlayer(1);
        Assert.Equal(3, bySex.GetAllFashionIdNum(2));
        Assert.Equal(new[] { 2003, 2004, 2007 }, Enumerable.Range(0, 3).Select(i => bySex.GetFashionIdData(2, i)));
        Assert.Equal(2, bySex.GetAllFashionShuXingNum(2));
        // Each attribute entry splits in two: the Lei getter returns the first half and the Zhi
        // getter the second. Index 0 gives 3 and 30, index 1 gives 1 and 20.
        Assert.Equal((3, 30), (bySex.GetFashionShuXingLeiData(2, 0), bySex.GetFashionShuXingZhiData(2, 0)));
        Assert.Equal((1, 20), (bySex.GetFashionShuXingLeiData(2, 1), bySex.GetFashionShuXingZhiData(2, 1)));
        Assert.Equal(2, bySex.GetAllFashionShuXingZhiNum(2));

        // Occupation 2 sees the other group; suit 1 (all 0) reaches every key 0..5.
        game.NewPlayer(2);
        Assert.Equal(2005, bySex.GetFashionIdData(2, 0));
        Assert.Equal(4, bySex.GetFashionShuXingLeiData(2, 0));
        Assert.Equal(40, bySex.GetFashionShuXingZhiData(2, 0));
        // Every occupation from 0 to 5 reads suit 1 the same way, since all of its groups are
        // marked 0.
        for (int occ = 0; occ <= 5; occ++)
        {
            game.NewPlayer(occ);
            Assert.Equal((2001, 2002), (all.GetFashionIdData(1, 0), all.GetFashionIdData(1, 1)));
            Assert.Equal((2, 50), (all.GetFashionShuXingLeiData(1, 1), all.GetFashionShuXingZhiData(1, 1)));
        }

        // Suit 3: needhorse "0" and an empty shuxing give nothing.
        Assert.Equal(0, none.GetAllFashionIdNum(3));
        Assert.Equal(0, none.GetAllFashionShuXingNum(3));
        Assert.Equal(0, none.GetAllFashionShuXingZhiNum(3));
        // Puts the default player back instead of leaving occupation 5 from the loop.
        game.NewPlayer();
    }

    [Fact]
    public void VipPrivilegesByLevelAndType()
    {
        // Privileges are looked up by VIP level, then type: level 1 type 1 is 10 and type 2 is
        // 0.5. A missing type or level yields 0, and GetVipInfoLevel gives null for an unknown
        // level.
        Assert.Equal(10f, data.GetVipPrivilege(1, 1));
        Assert.Equal(0.5f, data.GetVipPrivilege(1, 2));
        Assert.Equal(0f, data.GetVipPrivilege(2, 2));
        Assert.Equal(0f, data.GetVipPrivilege(3, 1));
        Assert.Equal(0f, data.GetVipPrivilege(9, 1));
        Assert.Equal(2, data.GetVipInfoLevel(2).RiviegeList.Count);
        Assert.Null(data.GetVipInfoLevel(9));
    }

    [Fact]
    public void BattleRankingAddsChangesSortsAndClears()
    {
        // Clearing first removes rows and scores left in the shared singleton by earlier tests.
        data.ClearWarInfo();
        data.AddWarInfo(new BattleRankInfo() { playerID = 1, isA = true, killNum = 3, deathNum = 1 });
        data.AddWarInfo(new BattleRankInfo() { playerID = 2, isA = false, killNum = 3, deathNum = 0 });
        data.AddWarInfo(new BattleRankInfo() { playerID = 3, isA = true, killNum = 5, deathNum = 2 });
        // Adding a row adds its kills to its side's score: side A gets 3 + 5 = 8 and side B gets
        // 3.
        Assert.Equal((8, 3), (data.AGroupSkillNum, data.BGroupSkillNum));

        // Equal kills: fewer deaths first.
        data.SortWarInfoList();
        // Player 3 leads with 5 kills. Players 2 and 1 both have 3 kills, and 2 comes first with 0
        // deaths against 1.
        Assert.Equal(new long[] { 3, 2, 1 }, data.WarInfoList.Select(i => i.playerID));

        ResBattleChangeInfoMessage msg = new ResBattleChangeInfoMessage() { groupAScore = 20, groupBScore = 7, groupAResource = 100 };
        msg.changeInfo.Add(new BattleChangeInfo() { playerID = 1, killNum = 6, tagNum = 2 });
        msg.changeInfo.Add(new BattleChangeInfo() { playerID = 99, killNum = 9 });
        // The change gives player 1 six kills and re-sorts without a SortWarInfoList call, so
        // player 1 moves to the front. Player 99 has no row and is not added, since only three ids
        // follow. Deaths keep their old value of 1, and the message's scores and resource replace
        // the summed kills.
        data.ChangeWarInfo(msg);
        Assert.Equal(new long[] { 1, 3, 2 }, data.WarInfoList.Select(i => i.playerID));
        Assert.Equal((6, 1, 2), (data.WarInfoList[0].killNum, data.WarInfoList[0].deathNum, data.WarInfoList[0].tagNum));
        Assert.Equal((20, 7, 100), (data.AGroupSkillNum, data.BGroupSkillNum, data.groupAResource));
        // Rows equal in kills and deaths tie, so a long list of them sorts.
        for (int i = 0; i < 40; i++)
            data.AddWarInfo(new BattleRankInfo() { playerID = 100 + i, killNum = 1, deathNum = 1 });
        data.SortWarInfoList();
        // Player 1 stays first with 6 kills ahead of the forty one-kill rows.
        Assert.Equal(1, data.WarInfoList[0].playerID);
        // GetWarPlayerIsA gives a row's side, and false for an id with no row.
        Assert.True(data.GetWarPlayerIsA(3));
        Assert.False(data.GetWarPlayerIsA(2));
        Assert.False(data.GetWarPlayerIsA(99));

        // Clearing also zeroes both scores and the resource.
        data.ClearWarInfo();
        Assert.Empty(data.WarInfoList);
        Assert.Equal((0, 0, 0), (data.AGroupSkillNum, data.BGroupSkillNum, data.groupAResource));
    }

    [Fact]
    public void SmallTablesLoadIntoTheirMembers()
    {
        // Each small table fills its own member. Reward and cost lists keep the table's order, so
        // 1002 comes before 1001 in the inherit costs, and an unknown society activity gives null.
        Assert.Equal(new[] { 1, 2, 3 }, data.LivenessData.Keys.OrderBy(k => k));
        Assert.Equal("1001=10,1002=2", Rewards(data.LivenessawardData[1].RewardList));
        Assert.Equal("1002=12,1001=25", Rewards(data.InheritData[2].CostList));
        Assert.Equal(0.75f, data.InheritData[2].SucessRateValue);
        Assert.Equal(new[] { 1, 2, 3 }, data.ReadDictionaryOfSocietyActivity(2).UseList);
        Assert.Equal(new[] { 1, 2 }, data.ReadDictionaryOfSocietyActivity(2).OrderList);
        Assert.Null(data.ReadDictionaryOfSocietyActivity(4));
        Assert.Equal(3, data.GuildInfoList.Count);
        Assert.NotNull(data.tipMessage);
        Assert.NotNull(data.TaskValueList);
        Assert.NotNull(data.CurrencyInfo);
    }

    [Fact]
    public void TowerMonstersFollowTheOpenTowerWindow()
    {
        // GetCurTowerMonsterNum reads curPassNum from the open UIBrushTower window: pass 2 gives
        // 20 monsters and pass 4 gives 10.
        UIBrushTower tower = game.Open<UIBrushTower>("UIBrushTower");
        tower.curPassNum = 2;
        Assert.Equal(20, data.GetCurTowerMonsterNum());
        tower.curPassNum = 4;
        Assert.Equal(10, data.GetCurTowerMonsterNum());
        // A closed window no longer counts, whatever its pass.
        tower.curPassNum = 3;
        Object.Destroy(tower.gameObject);
        Assert.Equal(10, data.GetCurTowerMonsterNum());
    }

    [Fact]
    public void BossMovieJobsNpcAndGuildJob()
    {
        // Boss movies are found by map id and an unlisted id gives null. Job items for occupation
        // 3 come back as an empty list, not null.
        Assert.Equal(10002, data.GetBossMovieInfo(10002).MapID);
        Assert.Null(data.GetBossMovieInfo(1));
        Assert.Equal(2, data.GetMyOccJobItem(1).Count);
        Assert.Empty(data.GetMyOccJobItem(3));
        Player player = game.NewPlayer();
        // GetJobString maps the main player's ModelID to a job name. Model 9999 has no entry and
        // gets Adventurer.
        player.ModelID = 1002;
        Assert.Equal("Berserker", data.GetJobString());
        player.ModelID = 9999;
        Assert.Equal("Adventurer", data.GetJobString());

        NpcAttribute npc = new NpcAttribute() { npcId = 7, npcModelId = 10201, npcName = "Guard", x = 1.5f, z = 2.5f, npcCamp = 2, angle = 90 };
        npc.buffs.Add(new BuffAttribute1() { buffId = 4, bufflv = 2, remain = 30 });
        // The conversion copies id, model, name, position, camp and angle, and sets type 3 and
        // maxHp 100. Each buff becomes a new object, so the monster's buffs are not the npc's.
        MonsterAttribute monster = data.MonsterAttribute(npc);
        Assert.Equal((7L, 10201, 3, "Guard", 1.5f, 2.5f, 2, 90, 100), (monster.id, monster.modelId, monster.type, monster.MonsertName, monster.m_fPosX, monster.m_fPosZ, monster.m_btCamp, monster.angle, monster.maxHp));
        Assert.NotSame(npc.buffs[0], monster.buffs[0]);
        Assert.Equal((4, 2, 30L), (monster.buffs[0].buffId, monster.buffs[0].bufflv, monster.buffs[0].remain));

        // The guild job is byJob of the main player's MyTradeMenber entry, or 0 while there is
        // none. The entry is removed afterwards for later tests.
        Assert.Equal(0, data.GetmyGuildJob());
        data.MyTradeMenber[player.ID] = new TradeMember() { byJob = 3 };
        Assert.Equal(3, data.GetmyGuildJob());
        data.MyTradeMenber.Remove(player.ID);
    }

    [Fact]
    public void MountEffectIsInstantiatedOnce()
    {
        // Clearing effectobj first makes the load run instead of keeping an earlier effect.
        UIMount.effectobj = null;
        // StartCoroutine runs the routine to its end before returning, so the result can be read
        // at once.
        data.StartCoroutine(data.LoadMountUIEffect("UIMountEffect"));
        GameObject effect = UIMount.effectobj;
        // The effect keeps the resource's name and starts inactive, and the resource is not left
        // cached in AssetManager.
        Assert.True(effect);
        Assert.Equal("UIMountEffect", effect.name);
        Assert.False(effect.activeSelf);
        Assert.Null(UnitySingleton<AssetManager>.Instance.GetResource("UIMountEffect", AssetType.Effect));
        // A second load keeps the first object instead of making another.
        data.StartCoroutine(data.LoadMountUIEffect("UIMountEffect"));
        Assert.Same(effect, UIMount.effectobj);
        Object.Destroy(effect);
        UIMount.effectobj = null;
    }

    [Fact]
    public void WindowTablesLoadAndChargemoneyParses()
    {
        // ChargemoneyTable is keyed by type, then entry id. Entry 301 of type 2 holds two lists of
        // normal rewards.
        Assert.Equal("Epic", data.GetString(610663));
        Assert.True(data.ChargemoneyTable.Count >= 27);
        Chargemoney daily = data.ChargemoneyTable[2][301];
        Assert.Equal("1001=10,1002=5", Rewards(daily.ShowNormalRewardList[0]));
        Assert.Equal("1101=1", Rewards(daily.ShowNormalRewardList[1]));

        Chargemoney tiers = data.ChargemoneyTable[26][2701];
        Assert.Equal(3, tiers.GetRewardListCount());
        // Choosing tier 2 replaces list 0 with that tier's rewards. Tier 1 is set back afterwards
        // because the entry is shared.
        tiers.SetShowNormalRewardListIndex(2);
        Assert.Equal("1001=200,1004=2", Rewards(tiers.ShowNormalRewardList[0]));
        tiers.SetShowNormalRewardListIndex(1);

        Chargemoney fund = data.ChargemoneyTable[21][2201];
        // The fund keys its rewards by player level and keeps a claim flag per level, 0 here.
        Assert.Equal("1002=10", Rewards(fund.ShowNormalRewardByLvList[20]));
        Assert.Equal(0, fund.ShowNormalRewardByLvListCanGet[20]);

        // The first period has closed: the current one is the second.
        Chargemoney login = data.ChargemoneyTable[7][801];
        Assert.Equal(2, login.OpenCloseTimeTotal.Count);
        Assert.Equal("2026-12-01 00:00:00", Assert.Single(login.OpenCloseTime).OpenTime);

        // Exactly one festival is loaded, the full-strength row at 1 has level 20 and text 750401,
        // and there are five PK states.
        Assert.Equal(1, Assert.Single(data.FestivalInfos).Id);
        Assert.Equal((20, 750401), (data.FullStrengthItemList[1].Level, data.FullStrengthItemList[1].Describe));
        Assert.Equal(5, data.PkStateInfo.pkInfo.Count);
    }

    [Fact]
    public void PlayerStateRepliesAreReadBack()
    {
        // Entries for id 9001 are written straight into the dictionaries and read back through the
        // getters.
        data.AchInfos[9001] = new AchInfo() { finishNum = 10, finishTime = 1 };
        data.TitleInfos[9001] = new TitleInfo() { recvTime = 1, show = true };
        data.SevenRewardDays[9001] = 1;
        data.ThirtyRewardDays[9001] = 2;
        data.OnlineRewardDays[9001] = 1;
        Assert.Equal(10, data.GetAchInfoByID(9001).finishNum);
        Assert.True(data.GetTitleInfoByID(9001).show);
        Assert.Equal((1, 2, 1), (data.GetSevenRewardDayValue(9001), data.GetThirtyRewardDayValue(9001), data.GetOnlineRewardDayValue(9001)));

        // For an id with no entry the getters give zeroed records and 0 rather than null. The
        // added entries are then removed for later tests.
        Assert.Equal(0L, data.GetAchInfoByID(9002).finishTime);
        Assert.Equal(0L, data.GetTitleInfoByID(9002).recvTime);
        Assert.Equal((0, 0, 0), (data.GetSevenRewardDayValue(9002), data.GetThirtyRewardDayValue(9002), data.GetOnlineRewardDayValue(9002)));
        data.AchInfos.Remove(9001);
        data.TitleInfos.Remove(9001);
        data.SevenRewardDays.Remove(9001);
        data.ThirtyRewardDays.Remove(9001);
        data.OnlineRewardDays.Remove(9001);
    }
}
