/*
 * Holds DataManager's config tables and the player state that server replies fill, and loads the
 * tables from asset bundles. Init starts one coroutine per table. Each coroutine gets its URL from
 * AssetManager and waits on a WWW download; if the download reports an error, it logs the error
 * and stops. Otherwise it parses the bundle's TextAsset with MyXML, calls Unload(false) on the
 * bundle, and fills or replaces its field. The coroutines wait independently, so they may finish
 * in any order, and a table can still be empty or default when other code first reads it. The
 * lookup methods return a fallback (empty string, new object or 0) for a missing key instead of
 * throwing.
 */
using Assets.Script.AssetManage;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The second part of DataManager: its tables, the player state the server replies fill, and
/// Init, which loads every table from StreamingAssets.
/// </summary>
public partial class DataManager
{
    #region Guides
    /// <summary>Guide key ("type_group,task" or "9_level") to guide index.</summary>
    public Dictionary<string, int> GuideIndexList = new Dictionary<string, int>();
    /// <summary>Finished guide indexes (key = value).</summary>
    public Dictionary<int, int> OverGuideList = new Dictionary<int, int>();
    #endregion

    #region Tables
    /// <summary>The string table behind GetString.</summary>
    public Dictionary<int, string> StringTable = new Dictionary<int, string>();
    public WardrobeConfig wardrobeConfig = new WardrobeConfig();
    public Dictionary<int, WardrobeData> WardrobeDatas = new Dictionary<int, WardrobeData>();
    /// <summary>
    /// FasionDic, FasionShuXingLie and FasionShuXingZhi share the nested shape SeedAllSexes works
    /// on: an ID, then an inner int key, then a list of ints.
    /// </summary>
    public Dictionary<int, Dictionary<int, List<int>>> FasionDic = new Dictionary<int, Dictionary<int, List<int>>>();
    public Dictionary<int, Dictionary<int, List<int>>> FasionShuXingLie = new Dictionary<int, Dictionary<int, List<int>>>();
    public Dictionary<int, Dictionary<int, List<int>>> FasionShuXingZhi = new Dictionary<int, Dictionary<int, List<int>>>();
    /// <summary>
    /// Starts as an empty config; LoadPKStateConfig replaces it only after a successful download,
    /// so a failed one leaves this empty object rather than null.
    /// </summary>
    public PKStateConfig PkStateInfo = new PKStateConfig();
    /// <summary>
    /// tipMessage through WarInfo, and BrushTowerInfo and BossMovieData below, have no initializer
    /// and so start as null; readers must allow for null before their table is loaded.
    /// </summary>
    public TipMessageConfig tipMessage;
    public GuildInformation GuildInfo;
    public Dictionary<int, GuildItem> GuildInfoList = new Dictionary<int, GuildItem>();
    public ChangeJob ChangeJobInfo;
    public TaskValue TaskValueList;
    public CurrencyConfig CurrencyInfo;
    public VipConfiger VipConfigerInfo;
    public WarConfiger WarInfo;
    public Dictionary<int, LivenessItem> LivenessData = new Dictionary<int, LivenessItem>();
    public Dictionary<int, LivenessawardItem> LivenessawardData = new Dictionary<int, LivenessawardItem>();
    public Dictionary<int, InheritItem> InheritData = new Dictionary<int, InheritItem>();
    public Dictionary<int, guildLv> GuildLvList = new Dictionary<int, guildLv>();
    public BrushTowerConfig BrushTowerInfo;
    public BossMovieConfig BossMovieData;
    /// <summary>One dictionary (entry ID to entry) per activity type; index = type - 1.</summary>
    public List<Dictionary<int, Chargemoney>> ChargemoneyTable = NewChargemoneyTable();
    /// <summary>
    /// Replaced as a whole by LoadFestivalConfig, so code that kept the old list reference keeps
    /// reading the old rows.
    /// </summary>
    public List<FestivalItem> FestivalInfos = new List<FestivalItem>();
    /// <summary>
    /// Replaced as a whole by LoadFullStrengthConfig, in the same way as FestivalInfos.
    /// </summary>
    public List<StrengthenFullData> FullStrengthItemList = new List<StrengthenFullData>();
    #endregion

    #region Battle
    public List<com.game.proto.BattleRankInfo> WarInfoList = new List<com.game.proto.BattleRankInfo>();
    public int AGroupSkillNum;
    public int BGroupSkillNum;
    public int groupAResource;
    public int groupBResource;
    public int groupAResourceMax;
    public int groupBResourceMax;
    public int WarLastTime;
    #endregion

    #region Player state (filled by server replies)
    /// <summary>Guild members by player id.</summary>
    public Dictionary<long, TradeMember> MyTradeMenber = new Dictionary<long, TradeMember>();
    /// <summary>Achievement states by AchID.</summary>
    public Dictionary<int, AchInfo> AchInfos = new Dictionary<int, AchInfo>();
    /// <summary>Title states by TittleID.</summary>
    public Dictionary<int, TitleInfo> TitleInfos = new Dictionary<int, TitleInfo>();
    /// <summary>Day states by DayID: 0 not yet, 1 claimable, 2 claimed.</summary>
    public Dictionary<int, int> SevenRewardDays = new Dictionary<int, int>();
    /// <summary>
    /// Read through DayValue like SevenRewardDays, so a DayID the server has not sent reads as 0.
    /// </summary>
    public Dictionary<int, int> ThirtyRewardDays = new Dictionary<int, int>();
    public Dictionary<int, int> OnlineRewardDays = new Dictionary<int, int>();

    /// <summary>An unknown achievement reads as not finished.</summary>
    public AchInfo GetAchInfoByID(int id)
    {
        // A miss returns a new AchInfo that is not added to AchInfos, so changes made to it are
        // lost and each call gives a different object.
        AchInfo info;
        return AchInfos.TryGetValue(id, out info) ? info : new AchInfo();
    }

    /// <summary>An unknown title reads as not owned.</summary>
    public TitleInfo GetTitleInfoByID(int id)
    {
        // Same fallback as GetAchInfoByID: a fresh TitleInfo that is not stored in TitleInfos.
        TitleInfo info;
        return TitleInfos.TryGetValue(id, out info) ? info : new TitleInfo();
    }

    /// <summary>
    /// The three day getters differ only in which dictionary they hand to DayValue.
    /// </summary>
    public int GetSevenRewardDayValue(int dayId)
    {
        return DayValue(SevenRewardDays, dayId);
    }

    public int GetThirtyRewardDayValue(int dayId)
    {
        return DayValue(ThirtyRewardDays, dayId);
    }

    public int GetOnlineRewardDayValue(int dayId)
    {
        return DayValue(OnlineRewardDays, dayId);
    }

    /// <summary>
    /// A DayID missing from the dictionary returns 0, so it looks the same as a day reported as not
    /// yet reached.
    /// </summary>
    private static int DayValue(Dictionary<int, int> days, int dayId)
    {
        int value;
        return days.TryGetValue(dayId, out value) ? value : 0;
    }
    #endregion

    /// <summary>
    /// Text of a string id, or an empty string for an unknown id.
    /// </summary>
    public string GetString(int id)
    {
        string text;
        // TryGetValue avoids the KeyNotFoundException the indexer would throw, so callers such as
        // StrengthenFullItem get empty text for an unknown id.
        return StringTable.TryGetValue(id, out text) ? text : string.Empty;
    }

    /// <summary>
    /// Loads every table (IManager).
    /// </summary>
    public void Init()
    {
        // StartCoroutine runs each loader across frames, and Init returns before any download
        // completes; nothing here waits for all of them or reports when they are done. Calling
        // Init again starts another full set of loads.
        StartCoroutine(LoadStringConfig());
        StartCoroutine(LoadWardrobeConfig());
        StartCoroutine(LoadTipMessage());
        StartCoroutine(LoadGuildInfo());
        StartCoroutine(LoadChangeJobInfo());
        StartCoroutine(LoadTaskValue());
        StartCoroutine(LoadCurrencyConfig());
        StartCoroutine(LoadVipConfiger());
        StartCoroutine(LoadWarConfiger());
        StartCoroutine(LoadLivenessManager());
        StartCoroutine(LoadLivenessawardManager());
        StartCoroutine(LoadInheritManager());
        StartCoroutine(LoadGuildLvManager());
        StartCoroutine(LoadBrushTowerConfiger());
        StartCoroutine(LoadBossMovieConfig());
        StartCoroutine(LoadChargemoneyConfig());
        StartCoroutine(LoadFestivalConfig());
        StartCoroutine(LoadFullStrengthConfig());
        StartCoroutine(LoadPKStateConfig());
        StartCoroutine(LoadGuideConfig());
    }

    /// <summary>
    /// The wardrobe parsers' sex-0 case: makes sure dic[ID] holds a list for every key 0 to 5.
    /// </summary>
    private void SeedAllSexes(Dictionary<int, Dictionary<int, List<int>>> dic, int ID)
    {
        // Creates the inner dictionary for a new ID and adds an empty list for each key 0 to 5
        // that is missing; lists already present keep their entries, so repeating the call changes
        // nothing. Example: dic[7] holding only key 2 gets empty lists for 0, 1, 3, 4 and 5.
        if (!dic.ContainsKey(ID))
        {
            dic.Add(ID, new Dictionary<int, List<int>>());
        }
        for (int sex = 0; sex < 6; sex++)
        {
            if (!dic[ID].ContainsKey(sex))
            {
                dic[ID].Add(sex, new List<int>());
            }
        }
    }

    private static List<Dictionary<int, Chargemoney>> NewChargemoneyTable()
    {
        List<Dictionary<int, Chargemoney>> table = new List<Dictionary<int, Chargemoney>>();
        // Twenty-seven empty dictionaries up front let types 1 to 27 be indexed without growing
        // the list; LoadChargemoneyConfig appends more for higher types.
        for (int i = 0; i < 27; i++)
        {
            table.Add(new Dictionary<int, Chargemoney>());
        }
        return table;
    }

    /// <summary>
    /// Registers each guide of q_guide under its key (GetGuideKey): by level when the row gives
    /// one, else by trigger type, group and task.
    /// </summary>
    IEnumerator LoadGuideConfig()
    {
        // The key is built by GetGuideKey here, so any lookup in GuideIndexList must build its key
        // the same way.
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_q_guide");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }
        GuideConfig obj = MyXML.LoadXml<GuideConfig>(_www.assetBundle.LoadAsset("q_guide") as TextAsset);
        // Cleared before refilling, so a reload drops guides no longer in the table.
        GuideIndexList.Clear();
        for (int i = 0; i < obj.GuideList.Count; i++)
        {
            GuideItem item = obj.GuideList[i];
            // A row with level > 0 is keyed by level alone and its type, group and task are
            // ignored; otherwise item.type is cast to GuideTriggerType for the key.
            string key = item.level > 0 ? GetGuideKey(item.level) : GetGuideKey((GuideTriggerType)item.type, item.group, item.task);
            // Assignment through the indexer means two rows with the same key keep the later row's
            // ID instead of throwing as Add would.
            GuideIndexList[key] = item.ID;
        }
        // Unload(false) frees the bundle but keeps assets already loaded from it; obj was parsed
        // earlier and is unaffected.
        _www.assetBundle.Unload(false);
        _www = null;
    }

    /// <summary>
    /// Fills OverGuideList again from what SetGuideOver stored ("_3_7") for the main player on the
    /// chosen server.
    /// </summary>
    public void LoadOverGuides()
    {
        // Cleared first, so guides no longer in the stored text are forgotten.
        OverGuideList.Clear();
        // The setting key joins the main player's DisName, "K_GO" and the chosen server id, so
        // each player and server keep separate records; both the main player and ChoseServerInfo
        // must exist before this runs.
        string stored = LocalSetting.GetString(UnitySingleton<PlayerManager>.Instance.GetMainPlayer().DisName + "K_GO" + UnitySingleton<GameApp>.Instance.ChoseServerInfo.id);
        // RemoveEmptyEntries drops the empty piece before the leading underscore: "_3_7" splits to
        // "3" and "7", stored as 3→3 and 7→7; a repeated index just overwrites itself.
        foreach (string part in stored.Split(new char[] { '_' }, System.StringSplitOptions.RemoveEmptyEntries))
        {
            int index = int.Parse(part);
            OverGuideList[index] = index;
        }
    }

    IEnumerator LoadStringConfig()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_q_string");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }
        StringConfig obj = MyXML.LoadXml<StringConfig>(_www.assetBundle.LoadAsset("q_string") as TextAsset);
        // The loop below only reads obj, which already holds every parsed row, so the bundle can
        // be unloaded first.
        _www.assetBundle.Unload(false);
        _www = null;
        // Cleared then refilled; a repeated ID keeps the text of its last row.
        StringTable.Clear();
        for (int i = 0; i < obj.StringList.Count; i++)
        {
            StringTable[obj.StringList[i].ID] = obj.StringList[i].Text;
        }
    }

    /// <summary>
    /// Each row is parsed once and put under its type (index type - 1; the table grows for a type
    /// above 27); a repeated ID within a type replaces the earlier row.
    /// </summary>
    IEnumerator LoadChargemoneyConfig()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_q_chargemoney");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }
        ChargemoneyConfig obj = MyXML.LoadXml<ChargemoneyConfig>(_www.assetBundle.LoadAsset("q_chargemoney") as TextAsset);
        _www.assetBundle.Unload(false);
        _www = null;
        // Empties every per-type dictionary, including ones an earlier load appended, but keeps
        // the list's length, so it never shrinks.
        for (int i = 0; i < ChargemoneyTable.Count; i++)
        {
            ChargemoneyTable[i].Clear();
        }
        for (int i = 0; i < obj.ChargemoneyList.Count; i++)
        {
            Chargemoney item = obj.ChargemoneyList[i];
            // A type below 1 would index below 0, so the row is logged and skipped before Parse
            // runs on it.
            if (item.type < 1)
            {
                Helper.LogError("Chargemoney " + item.ID + ": bad type " + item.type);
                continue;
            }
            item.Parse();
            // Example: a row of type 30 when the list has 27 entries appends three, so index 29
            // exists.
            while (ChargemoneyTable.Count < item.type)
            {
                ChargemoneyTable.Add(new Dictionary<int, Chargemoney>());
            }
            ChargemoneyTable[item.type - 1][item.ID] = item;
        }
    }

    IEnumerator LoadFestivalConfig()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_q_festival");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }
        // The whole list is replaced, so a failed download keeps the previous list (empty at
        // start) and a successful one discards it.
        FestivalInfos = MyXML.LoadXml<FestivalConfig>(_www.assetBundle.LoadAsset("q_festival") as TextAsset).FestivalList;
        _www.assetBundle.Unload(false);
        _www = null;
    }

    IEnumerator LoadFullStrengthConfig()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_q_fullstrength");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }
        // Replaced the same way as FestivalInfos.
        FullStrengthItemList = MyXML.LoadXml<StrengthenFullConfig>(_www.assetBundle.LoadAsset("q_fullstrength") as TextAsset).FullStrengthList;
        _www.assetBundle.Unload(false);
        _www = null;
    }

    IEnumerator LoadPKStateConfig()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_q_pkstate");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }
        // Replaces the empty starting config only when the download succeeded.
        PkStateInfo = MyXML.LoadXml<PKStateConfig>(_www.assetBundle.LoadAsset("q_pkstate") as TextAsset);
        _www.assetBundle.Unload(false);
        _www = null;
    }
}
