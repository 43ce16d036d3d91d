/*
 * Loads the game's XML configuration tables from asset bundles and answers lookups against them
 * for a partial singleton manager. It also stores finished tutorial guides in local settings,
 * builds colour-tagged text for item quality and PK state, and keeps a live scoreboard for
 * two-team battles. Each Load coroutine fetches a bundle URL from AssetManager with WWW,
 * deserialises one TextAsset through MyXML into a field, and unloads the bundle. On a download
 * error it logs and stops, leaving the field as it was. Most lookups read those fields without a
 * null check, so the matching loader must have finished first.
 */
using Assets.Script.AssetManage;
using com.game.Public;
using com.game.Public.Message;
using System;
using UnityEngine;
using System.Text;
using System.Collections;
using System.Collections.Generic;

public partial class DataManager : UnitySingleton<DataManager>, IManager
{//通用的数据类

    #region 新手引导任务检查
    /// <summary>
    /// A guide counts as present only when its key is mapped to an index in GuideIndexList and that
    /// index is not yet in OverGuideList. An unknown key and a finished guide both return false.
    /// </summary>
    public bool HasThisGuide(GuideTriggerType tType,int group,int task)
    {
        string key = GetGuideKey(tType, group,task);
        if (GuideIndexList.ContainsKey(key))
        {
            int index = GuideIndexList[key];
            if (OverGuideList.ContainsKey(index))
            {
                //该ID已经设置为完成，不存在该引导
                return false;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Builds a level-based key with the fixed prefix 9, so lv 10 gives "9_10". It has no comma,
    /// unlike the three-part keys from the other overload.
    /// </summary>
    public string GetGuideKey(int lv)
    {
        return 9.ToString() + "_" + lv.ToString();
    }

    /// <summary>
    /// The trigger type's integer value, the group and the task are joined with an underscore, then
    /// a comma. Type value 2, group 1 and task 3 give "2_1,3".
    /// </summary>
    public string GetGuideKey(GuideTriggerType tType,int group,int task)
    {
        return ((int)tType).ToString()+ "_" + group.ToString() + "," + task.ToString();        
    }

    /// <summary>
    /// A negative index clears every finished guide and saves an empty string. Any other index is
    /// recorded, and the whole set is written out again.
    /// </summary>
    public void SetGuideOver(int index)
    {
        string _list = string.Empty;
        if(index < 0)
        {
            OverGuideList.Clear();
            Helper.LogError("清理引导信息");
        }
        else
        {
            // Assigning through the indexer rather than calling Add means marking the same guide
            // twice overwrites the entry instead of throwing.
            OverGuideList[index] = index;
            // The saved value is every finished index, each with an underscore in front, in
            // dictionary enumeration order. Indices 3 and 7 give "_3_7".
            foreach (int _type in OverGuideList.Keys)
            {
                _list += "_" + _type;
            }
        }
        // The storage key joins the main player's DisName, the literal "K_GO" and the chosen
        // server id, so each character on each server keeps its own record. A main player and a
        // chosen server must both exist.
        LocalSetting.SetString(UnitySingleton<PlayerManager>.Instance.GetMainPlayer().DisName + "K_GO" + UnitySingleton<GameApp>.Instance.ChoseServerInfo.id, _list);
    }
    #endregion
    #region  品质名色
    /// <summary>
    /// Maps quality 1 to 7 onto bracketed hex colour tags that go in front of a name. Any other
    /// value returns an empty string, which leaves the text uncoloured.
    /// </summary>
    public string GetNameColor(byte Quality)
    {
        string color=string.Empty;
        switch (Quality)
        {
            case 1:
                color = "[ffffff]";
                break;
            case 2:
                color = "[1eff00]";
                break;
            case 3:
                color = "[0070dd]";
                break;
            case 4:
                color = "[a335ee]";
                break;
            case 5:
                color = "[ff8000]";
                break;
            case 6:
                color = "[ff0000]";
                break;
            case 7:
                color = "[e5cc80]";
                break;
        }
        return color;
    }

    /// <summary>
    /// Qualities 1 to 6 return a localised string looked up by a fixed ID. Quality 7 and any value
    /// outside 1 to 7 return an empty string.
    /// </summary>
    public string GetNameQuailty(byte Quality)
    {
        string quality="";
        switch (Quality)
        {
            case 1:
                quality = UnitySingleton<DataManager>.Instance.GetString(610660);
                break;
            case 2:
                quality = UnitySingleton<DataManager>.Instance.GetString(610661);
                break;
            case 3:
                quality = UnitySingleton<DataManager>.Instance.GetString(610662);
                break;
            case 4:
                quality = UnitySingleton<DataManager>.Instance.GetString(610663);
                break;
            case 5:
                quality = UnitySingleton<DataManager>.Instance.GetString(610664);
                break;
            case 6:
                quality = UnitySingleton<DataManager>.Instance.GetString(610665);
                break;
            case 7:
                break;
        }
        return quality;
    }


    #endregion
    #region 时装数据

    /// <summary>
    /// The table is deserialised first, and only then is each entry parsed. The three parsers look
    /// the entry up again through GetWardrobeInfo, which searches wardrobeConfig.
    /// </summary>
    IEnumerator LoadWardrobeConfig()
    {
        // The config is replaced before the download starts. If the download fails, wardrobeConfig
        // stays empty rather than keeping an earlier table.
        wardrobeConfig = new WardrobeConfig();
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_q_wardrobe");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }

        wardrobeConfig = MyXML.LoadXml<WardrobeConfig>(_www.assetBundle.LoadAsset("q_wardrobe") as TextAsset);
        // Unload(false) releases the bundle but keeps the TextAsset already loaded from it.
        _www.assetBundle.Unload(false);
        _www = null;

        // Each parser returns its shared dictionary field itself, not a per-entry copy. Every
        // WardrobeData therefore ends up holding the same three dictionaries, which fill up as
        // later entries are parsed.
        for (int i = 0; i < wardrobeConfig.wardrobeDatas.Count; i++)
        {
            WardrobeData temp = wardrobeConfig.wardrobeDatas[i];
            temp.ShuXingZhi = StringToIntListAtShuXingZhi(temp.wa_id);
            temp.FashionIds = StringToIntListAtFashion(temp.wa_id);
            temp.ShuXingLei=StringToIntListAtShuXing(temp.wa_id);
            // A repeated wa_id replaces the earlier entry in WardrobeDatas, so the last row in the
            // XML wins.
            if (WardrobeDatas.ContainsKey(temp.wa_id))
            {
                WardrobeDatas[temp.wa_id] = temp;
            }
            else
            {
                WardrobeDatas.Add(temp.wa_id, temp);
            }
        }
    }


    /// <summary>
    /// Parses the entry's wa_needhorse text into FasionDic[ID][sex], a list of fashion ids. The
    /// result builds up across calls and across IDs, because FasionDic is never cleared here.
    /// </summary>
    public Dictionary<int, Dictionary<int, List<int>>> StringToIntListAtFashion(int ID)
    {
        
        string IDlist = GetWardrobeInfo(ID).wa_needhorse;
        // An empty string or "0" means no fashion requirement. The shared dictionary comes back
        // unchanged.
        if (IDlist.Equals(string.Empty)||IDlist.Equals("0"))
        {
            return FasionDic;
        }
        // Groups are split on ';', and inside each group the first comma field is the sex.
        // "0,1001;2,1002" adds 1001 under sexes 0 to 5 and 1002 under sex 2.
        string[] bigArray = IDlist.Split(new char[] { ';' });
        for (int j = 0; j < bigArray.Length; j++)
        {
            string[] littleArray = bigArray[j].Split(new char[] { ',' });
            int sex = -1;
            // int.TryParse sets its out value to 0 when it fails. An unparsable sex field is
            // therefore logged and then handled as sex 0, which spreads the ids to all six keys.
            if (!int.TryParse(littleArray[0], out sex))
            {
                Helper.LogError("转型错误:" + littleArray[0]);
            }
            for (int k = 1; k < littleArray.Length; k++)
            {
                int id = 0;
                // The piece has already been split on commas, so this split gives one element. An
                // unparsable piece is logged and leaves arrInt[0] at 0, and 0 is then added as an
                // id.
                string[] arrString = littleArray[k].Split(new char[] { ',' });
                int[] arrInt = new int[arrString.Length];
                int result = 0;
                for (int i = 0; i < arrString.Length; i++)
                {
                    if (int.TryParse(arrString[i], out result))
                    {
                        arrInt[i] = result;
                    }
                    else
                    {
                        Helper.LogError("string转int出错:" + arrString[i]);
                    }
                }
                id = arrInt[0];
                // Sex 0 adds the id under keys 0 to 5 for this ID, creating the missing lists first.
                if (sex == 0)
                {
                    SeedAllSexes(FasionDic, ID);
                    FasionDic[ID][0].Add(id);
                    FasionDic[ID][3].Add(id);
                    FasionDic[ID][1].Add(id);
                    FasionDic[ID][2].Add(id);
                    FasionDic[ID][4].Add(id);
                    FasionDic[ID][5].Add(id);
                }
                else
                {
                    // For any other sex, the inner dictionary for ID and the list for that sex are
                    // each created when missing, and the id is appended. Repeated ids are kept as
                    // duplicates in the list.
                    if (FasionDic.ContainsKey(ID))
                    {
                        
                        if (FasionDic[ID].ContainsKey(sex))
                        {
                            FasionDic[ID][sex].Add(id);
                        }
                        else
                        {
                            List<int> nList = new List<int>();
                            nList.Add(id);
                            FasionDic[ID].Add(sex, nList);
                        }
                    }
                    else
                    {
                        Dictionary<int, List<int>> DicNew = new Dictionary<int, List<int>>();
                        FasionDic.Add(ID, DicNew);
                        if (FasionDic[ID].ContainsKey(sex))
                        {
                            FasionDic[ID][sex].Add(id);
                        }
                        else
                        {
                            List<int> nList = new List<int>();
                            nList.Add(id);
                            FasionDic[ID].Add(sex, nList);
                        }
                    }
                }
            }
        }
        return FasionDic;
    }
    /// <summary>
    /// Reads wa_shuxing, whose groups look like "sex,key=value,key=value". It keeps only the part
    /// left of '=' in FasionShuXingLie[ID][sex]. The empty-string and "0" shortcuts work as in
    /// StringToIntListAtFashion.
    /// </summary>
    public Dictionary<int, Dictionary<int, List<int>>> StringToIntListAtShuXing(int ID)
    {
      
     
        string shuxinglie = GetWardrobeInfo(ID).wa_shuxing;
        if (shuxinglie.Equals(string.Empty) || shuxinglie.Equals("0"))
        {
            return FasionShuXingLie;
        }
        string[] bigArray = shuxinglie.Split(new char[] { ';' });
        for (int j = 0; j < bigArray.Length; j++)
        {
            string[] littleArray = bigArray[j].Split(new char[] { ',' });
            int sex = -1;
            if (!int.TryParse(littleArray[0], out sex))
            {
                Helper.LogError("转型错误:" + littleArray[0]);
            }
            for (int k = 1; k < littleArray.Length; k++)
            {
                int id = 0;
                // Splitting "5=200" on '=' gives two strings. The loop below stops one short of
                // the end, so only the left part, 5, is parsed.
                string[] arrString = littleArray[k].Split(new char[] { '=' });
                int[] arrInt = new int[arrString.Length];
                int result = 0;
                for (int i = 0; i < arrString.Length - 1; i++)
                {
                    if (int.TryParse(arrString[i], out result))
                    {
                        arrInt[i] = result;
                    }
                    else
                    {
                        Helper.LogError("string转int出错:" + arrString[i]);
                    }
                }
                // For "1,5=200", the value 5 goes to key 1. With a leading 0 it goes to keys 0 to
                // 5.
                id = arrInt[0];
                if (sex == 0)
                {
                    SeedAllSexes(FasionShuXingLie, ID);
                    FasionShuXingLie[ID][0].Add(id);
                    FasionShuXingLie[ID][3].Add(id);
                    FasionShuXingLie[ID][1].Add(id);
                    FasionShuXingLie[ID][2].Add(id);
                    FasionShuXingLie[ID][4].Add(id);
                    FasionShuXingLie[ID][5].Add(id);
                }
                else
                {
                    if (FasionShuXingLie.ContainsKey(ID))
                    {
                        
                        if (FasionShuXingLie[ID].ContainsKey(sex))
                        {
                            FasionShuXingLie[ID][sex].Add(id);
                        }
                        else
                        {
                            List<int> nList = new List<int>();
                            nList.Add(id);
                            FasionShuXingLie[ID].Add(sex, nList);
                        }
                    }
                    else
                    {
                        Dictionary<int, List<int>> DicNew = new Dictionary<int, List<int>>();
                        FasionShuXingLie.Add(ID, DicNew);
                        if (FasionShuXingLie[ID].ContainsKey(sex))
                        {
                            FasionShuXingLie[ID][sex].Add(id);
                        }
                        else
                        {
                            List<int> nList = new List<int>();
                            nList.Add(id);
                            FasionShuXingLie[ID].Add(sex, nList);
                        }
                    }
                }
            }
        }
        return FasionShuXingLie;
    }
    /// <summary>
    /// Parses the same wa_shuxing text as StringToIntListAtShuXing, but keeps the part right of '='
    /// in FasionShuXingZhi. For "1,5=200", key 1 gets 200.
    /// </summary>
    public Dictionary<int, Dictionary<int, List<int>>> StringToIntListAtShuXingZhi(int ID)
    {


        string shuxinglie = GetWardrobeInfo(ID).wa_shuxing;
        if (shuxinglie.Equals(string.Empty) || shuxinglie.Equals("0"))
        {
            return FasionShuXingZhi;
        }
        string[] bigArray = shuxinglie.Split(new char[] { ';' });
        for (int j = 0; j < bigArray.Length; j++)
        {
            string[] littleArray = bigArray[j].Split(new char[] { ',' });
            int sex = -1;
            if (!int.TryParse(littleArray[0], out sex))
            {
                Helper.LogError("转型错误:" + littleArray[0]);
            }
            for (int k = 1; k < littleArray.Length; k++)
            {
                int id = 0;
                string[] arrString = littleArray[k].Split(new char[] { '=' });
                int[] arrInt = new int[arrString.Length];
                int result = 0;
                for (int i = 0; i < arrString.Length; i++)
                {
                    if (int.TryParse(arrString[i], out result))
                    {
                        arrInt[i] = result;
                    }
                    else
                    {
                        Helper.LogError("string转int出错:" + arrString[i]);
                    }
                }
                // Index 1 is the value after '='. Every part was parsed above, so an unparsable
                // value is logged and stored as 0.
                id = arrInt[1];
                if (sex == 0)
                {
                    SeedAllSexes(FasionShuXingZhi, ID);
                    FasionShuXingZhi[ID][0].Add(id);
                    FasionShuXingZhi[ID][3].Add(id);
                    FasionShuXingZhi[ID][1].Add(id);
                    FasionShuXingZhi[ID][2].Add(id);
                    FasionShuXingZhi[ID][4].Add(id);
                    FasionShuXingZhi[ID][5].Add(id);
                }
                else
                {
                    if (FasionShuXingZhi.ContainsKey(ID))
                    {
                        
                        if (FasionShuXingZhi[ID].ContainsKey(sex))
                        {
                            FasionShuXingZhi[ID][sex].Add(id);
                        }
                        else
                        {
                            List<int> nList = new List<int>();
                            nList.Add(id);
                            FasionShuXingZhi[ID].Add(sex, nList);
                        }
                    }
                    else
                    {
                        Dictionary<int, List<int>> DicNew = new Dictionary<int, List<int>>();
                        FasionShuXingZhi.Add(ID, DicNew);
                        if (FasionShuXingZhi[ID].ContainsKey(sex))
                        {
                            FasionShuXingZhi[ID][sex].Add(id);
                        }
                        else
                        {
                            List<int> nList = new List<int>();
                            nList.Add(id);
                            FasionShuXingZhi[ID].Add(sex, nList);
                        }
                    }
                }
            }
        }
        return FasionShuXingZhi;

    }
    /// <summary>
    /// Linear search of the loaded wardrobe table for the first row with a matching wa_id. It
    /// returns null when there is none, which the three parsers above do not check.
    /// </summary>
    public WardrobeData GetWardrobeInfo(int id)
    {
        for (int i = 0; i < wardrobeConfig.wardrobeDatas.Count; i++)
        {
            if (wardrobeConfig.wardrobeDatas[i].wa_id == id)
            {
                return wardrobeConfig.wardrobeDatas[i];
            }
        }
        return null;
    }
    #endregion
    #region PK态颜色
    /// <summary>
    /// Only states 0, 1, 3 and 4 have a colour tag. State 2 and any other value return an empty
    /// string.
    /// </summary>
    public string GetPKColor(int state)
    {
        string color = string.Empty;
        switch (state)
        {
            case 0:
                color = "[ffffff]";
                break;
            case 1:
                color = "[ffff00]";
                break;
            case 3:
                color = "[ff0000]";
                break;
            case 4:
                color = "[1eff00]";
                break;
        }
        return color;
    }
    /// <summary>
    /// Finds the PkStateInfo row whose State equals the main player's bAttackModel. It returns that
    /// row's localised sign text, coloured for the given state, or an empty string when no row
    /// matches.
    /// </summary>
    public string _GetPKColor(int state)
    {
        string color = string.Empty;
        PKState info = null;
        for (int i = 0; i < PkStateInfo.pkInfo.Count; i++)
        {
            // The loop does not break, so when several rows share a State the last one wins.
            if (UnitySingleton<PlayerManager>.Instance.GetMainPlayer().bAttackModel == PkStateInfo.pkInfo[i].State)
            {
                info = PkStateInfo.pkInfo[i];
            }
        }
        if (info != null)
        {
            // "[-]" closes the colour tag opened by GetPKColor, so only the sign text is coloured.
            // An unmapped state adds no opening tag, but "[-]" is still appended.
            color = GetPKColor(state) + GetString(info.SignID) + "[-]";
        }
        return color;
    }
    #endregion

    #region 加载弹窗信息
    /// <summary>
    /// Replaces tipMessage with the deserialised table. A failed download keeps the previous value.
    /// </summary>
    IEnumerator LoadTipMessage()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_TipMessageConfig");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }
        tipMessage = MyXML.LoadXml<TipMessageConfig>(_www.assetBundle.LoadAsset("TipMessageConfig") as TextAsset);
        _www.assetBundle.Unload(false);
        _www = null;
    }
    #endregion
    #region 加载公会信息
    /// <summary>
    /// Rebuilds GuildInfoList, keyed by guild level, from the downloaded table.
    /// </summary>
    IEnumerator LoadGuildInfo()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_q_guild");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }
        GuildInfo = MyXML.LoadXml<GuildInformation>(_www.assetBundle.LoadAsset("q_guild") as TextAsset);
        _www.assetBundle.Unload(false);
        _www = null;
        GuildInfoList.Clear();
        if (GuildInfo.GuildList.Count != 0)
        {
            for (int i = 0; i < GuildInfo.GuildList.Count; i++)
            {
                // On a repeated Level the first row is kept and later ones are skipped, the
                // opposite of the inherit and guild-level loaders below.
                if (!GuildInfoList.ContainsKey(GuildInfo.GuildList[i].Level))
                {
                    GuildInfoList.Add(GuildInfo.GuildList[i].Level, GuildInfo.GuildList[i]);
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// Returns the main player's byJob from the MyTradeMenber entry stored under the player's ID,
    /// or 0 when the player has no entry.
    /// </summary>
    public byte GetmyGuildJob()
    {
        if (MyTradeMenber.ContainsKey(UnitySingleton<PlayerManager>.Instance.GetMainPlayer().ID))
        {
            return MyTradeMenber[UnitySingleton<PlayerManager>.Instance.GetMainPlayer().ID].byJob;
        }
       return 0;
    }

    #region 改职业
    /// <summary>
    /// Replaces ChangeJobInfo with the job-change table. The job lookups below read it.
    /// </summary>
    IEnumerator LoadChangeJobInfo()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_ChangeJob");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }
        this.ChangeJobInfo = MyXML.LoadXml<ChangeJob>(_www.assetBundle.LoadAsset("ChangeJob") as TextAsset);
        _www.assetBundle.Unload(false);
        _www = null;
    }

    /// <summary>
    /// Replaces TaskValueList with the downloaded task-value table. A failed download leaves the
    /// old table in place.
    /// </summary>
    IEnumerator LoadTaskValue()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_q_taskvalue");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }
        this.TaskValueList = MyXML.LoadXml<TaskValue>(_www.assetBundle.LoadAsset("q_taskvalue") as TextAsset);
        _www.assetBundle.Unload(false);
        _www = null;
    }


    /// <summary>
    /// Returns a new list of the job items whose OccType equals occ. The list is empty when the
    /// table has not loaded or nothing matches.
    /// </summary>
    public List<JobItem> GetMyOccJobItem(int occ)
    {
        List<JobItem> iteminfo = new List<JobItem>();
        if (ChangeJobInfo != null)
        {
            for (int i = 0; i < ChangeJobInfo.ItemList.Count; i++)
            {
                if (ChangeJobInfo.ItemList[i].OccType == occ)
                {
                    iteminfo.Add(ChangeJobInfo.ItemList[i]);
                }
            }
        }
        return iteminfo;
    }

    /// <summary>
    /// Starts from a default localised string and replaces it with the TitleNameID text of any item
    /// whose ModelID equals the main player's. The loop has no break, so the last match wins.
    /// </summary>
    public string GetJobString()
    {
        string str = UnitySingleton<DataManager>.Instance.GetString(610647);
        for (int i = 0; i < ChangeJobInfo.ItemList.Count; i++)
        {
            if (ChangeJobInfo.ItemList[i].ModelID == UnitySingleton<PlayerManager>.Instance.GetMainPlayer().ModelID)
            {
                str = UnitySingleton<DataManager>.Instance.GetString(ChangeJobInfo.ItemList[i].TitleNameID);
            }
        }
        return str;
    }

    //npc转化为monster
    public com.game.proto.MonsterAttribute MonsterAttribute(com.game.proto.NpcAttribute data)
    {
        // Builds a monster record from an NPC: id, model, resource, name, position, camp and angle
        // are copied. Type, level, speed, state, HP, max HP, scale and the self-attack flag get
        // fixed values.
        com.game.proto.MonsterAttribute info = new com.game.proto.MonsterAttribute();
        info.id = data.npcId;
        info.modelId = data.npcModelId;
        info.type = 3;
        info.npcRes = data.npcRes;
        info.MonsertName = data.npcName;
        info.m_fPosX = data.x;
        info.m_fPosZ = data.z;
        info.m_fSpeed = 0;
        info.m_wState = 0;
        info.m_btCamp = (byte)data.npcCamp;
        info.nLevel = 0;
        info.wHp = 100;
        info.angle = data.angle;
        info.maxHp = 100;
        info.canAttactBySelf = 0;
        info.fScale = 1f;
        // The buff list is cleared first, then each NPC buff is copied field by field into a new
        // BuffAttribute1. The result shares no buff objects with the source.
        info.buffs.Clear();
        for (int i = 0; i < data.buffs.Count; i++)
        {
            com.game.proto.BuffAttribute1 buff = new com.game.proto.BuffAttribute1();
            buff.buffId = data.buffs[i].buffId;
            buff.bufflv = data.buffs[i].bufflv;
            buff.remain = data.buffs[i].remain;
            info.buffs.Add(buff);
        }
        return info;
    }
    #endregion

    #region 货币

    /// <summary>
    /// Replaces CurrencyInfo with the deserialised currency table. A failed download leaves it
    /// unchanged.
    /// </summary>
    IEnumerator LoadCurrencyConfig()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_CurrencyData");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }

        CurrencyInfo = MyXML.LoadXml<CurrencyConfig>(_www.assetBundle.LoadAsset("CurrencyData") as TextAsset);
        _www.assetBundle.Unload(false);
        _www = null;
 
    }
    /// <summary>
    /// Creates the shared mount UI effect once and keeps it hidden. The asset is unloaded
    /// afterwards whether or not an instance was created.
    /// </summary>
    public IEnumerator LoadMountUIEffect(string ename)
    {
        // Waits for AssetManager to finish downloading the effect before GetResource reads it.
        yield return StartCoroutine(UnitySingleton<AssetManager>.Instance.Down(ename, AssetType.Effect));
        // An existing effectobj is kept as it is. Later calls still download and unload the asset
        // but create nothing.
        if (UIMount.effectobj == null)
        {
            UIMount.effectobj = (GameObject)GameObject.Instantiate(UnitySingleton<AssetManager>.Instance.GetResource(ename, AssetType.Effect));
            // An instance whose name starts with "New Game Object" is destroyed and the field
            // reset to null, so a later call can try again.
            if (!UIMount.effectobj.name.StartsWith("New Game Object"))
            {
                UIMount.effectobj.transform.localPosition = new Vector3(0,0, 0);
                UIMount.effectobj.transform.localScale = Vector3.one;
                UIMount.effectobj.name = ename;
                UIMount.effectobj.SetActive(false);
            }
            else
            {
                Destroy(UIMount.effectobj);
                UIMount.effectobj = null;
            }
        }
        // Unload runs on both paths, including after the instance was destroyed.
        UnitySingleton<AssetManager>.Instance.Unload(ename, AssetType.Effect);
    }
    #endregion
    #region VIP配置

    /// <summary>
    /// Replaces VipConfigerInfo with the deserialised VIP table. The two VIP lookups below search
    /// it.
    /// </summary>
    IEnumerator LoadVipConfiger()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_q_VipConfiger");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }

        VipConfigerInfo = MyXML.LoadXml<VipConfiger>(_www.assetBundle.LoadAsset("q_VipConfiger") as TextAsset);
        _www.assetBundle.Unload(false);
        _www = null;
    }

    /// <summary>
    /// Returns the value of the first privilege with the given type in the first VIP row at that
    /// level that has one. It returns 0 when nothing matches, which looks the same as a stored
    /// value of 0.
    /// </summary>
    public float GetVipPrivilege(int viplevel, int type)
    {
        for (int i = 0; i < VipConfigerInfo.VipList.Count; i++)
        {
            if (VipConfigerInfo.VipList[i].VipLevel == viplevel)
            {
                for (int j = 0; j < VipConfigerInfo.VipList[i].RiviegeList.Count; j++)
                {
                    if (VipConfigerInfo.VipList[i].RiviegeList[j]._Type == type)
                    {
                        return VipConfigerInfo.VipList[i].RiviegeList[j]._Value;
                    }
                }
            }
        }
        return 0;
    }
    /// <summary>
    /// Returns the first VIP row whose VipLevel equals level, or null when none matches.
    /// </summary>
    public VipInfo GetVipInfoLevel(int level)
    {
        for (int i = 0; i < VipConfigerInfo.VipList.Count; i++)
        {
            if (VipConfigerInfo.VipList[i].VipLevel == level)
            {
                return VipConfigerInfo.VipList[i];
            }
        }
        return null;
    }
    #endregion


    #region 加载副本配置信息
    /// <summary>
    /// Replaces WarInfo with the deserialised battle configuration table.
    /// </summary>
    IEnumerator LoadWarConfiger()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_q_battle");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }
        WarInfo = MyXML.LoadXml<WarConfiger>(_www.assetBundle.LoadAsset("q_battle") as TextAsset);
        _www.assetBundle.Unload(false);
        _www = null;
    }
    #endregion 
    #region 改变副本信息

    /// <summary>
    /// Applies a server update to the scoreboard. Each change updates the first row with the same
    /// playerID, and changes for unknown players are ignored. Team scores and resources are then
    /// replaced, and the list is re-sorted.
    /// </summary>
    public void ChangeWarInfo(com.game.proto.ResBattleChangeInfoMessage msg)
    {
        for (int i = 0; i < msg.changeInfo.Count; i++)
        {
            for (int j = 0; j < WarInfoList.Count; j++)
            {
                if (WarInfoList[j].playerID == msg.changeInfo[i].playerID)
                {
                    // A zero in the message means no change, so the stored count is kept. A count
                    // cannot be set back to 0 through this method.
                    if (msg.changeInfo[i].killNum != 0)
                    {
                        WarInfoList[j].killNum = msg.changeInfo[i].killNum;
                    }
                    if (msg.changeInfo[i].deathNum != 0)
                    {
                        WarInfoList[j].deathNum = msg.changeInfo[i].deathNum;
                    }
                    if (msg.changeInfo[i].tagNum != 0)
                    {
                        WarInfoList[j].tagNum = msg.changeInfo[i].tagNum;
                    }
                    break;
                }
            }
        }
        // Team scores and resources come straight from the message, replacing any totals built up
        // by AddWarInfo.
        AGroupSkillNum = msg.groupAScore;
        BGroupSkillNum = msg.groupBScore;
        groupAResource = msg.groupAResource;
        groupBResource = msg.groupBResource;
        SortWarInfoList();
    }

    /// <summary>
    /// Sorts by kills, highest first, and then by deaths, lowest first. Players A(5 kills, 2
    /// deaths), B(5, 1) and C(7, 9) come out as C, B, A.
    /// </summary>
    private int CompareWarInfo(com.game.proto.BattleRankInfo infoA, com.game.proto.BattleRankInfo infoB)
    {
        if (infoA.killNum > infoB.killNum)
        {
            return -1;
        }
        else if (infoA.killNum < infoB.killNum)
        {
            return 1;
           
        }
        else if (infoA.killNum == infoB.killNum)
        {
            if (infoA.deathNum < infoB.deathNum)
            {
                return -1;
            }
            return infoA.deathNum == infoB.deathNum ? 0 : 1;
        }
        return -1;
    }
    /// <summary>
    /// List.Sort is not stable, so players with equal kills and deaths may swap places between
    /// sorts.
    /// </summary>
    public void SortWarInfoList()
    {
        WarInfoList.Sort(CompareWarInfo);
    }
    #endregion
    #region 增加副本信息
    /// <summary>
    /// Adds the player's kills to their team's score and then upserts the row by playerID. A new
    /// player is appended unsorted, and an existing row has its team and counts overwritten.
    /// </summary>
    public void AddWarInfo(com.game.proto.BattleRankInfo info)
    {
        bool isChange=false;
        if (info.isA)
        {
            // The kills are added even when the player already has a row. Calling again for the
            // same player counts those kills again.
            AGroupSkillNum = AGroupSkillNum + info.killNum;
        }
        else
        {
            BGroupSkillNum = BGroupSkillNum + info.killNum;
        }
        for (int i = 0; i < WarInfoList.Count; i++)
        {
            if (WarInfoList[i].playerID == info.playerID)
            {
                Helper.LogError("名字:" + info.name + "队伍:" + info.isA);
                WarInfoList[i].isA = info.isA;
                WarInfoList[i].killNum = info.killNum;
                WarInfoList[i].deathNum = info.deathNum;
                WarInfoList[i].tagNum = info.tagNum;
                isChange = true;
                break;
            }
        }
        // A new row keeps a reference to the incoming info object rather than a copy.
        if (isChange == false)
        {
            WarInfoList.Add(info);
        }
    }
    #endregion

    #region 清除副本信息
    /// <summary>
    /// Resets the whole battle state: rows, remaining time, both scores, both resources and both
    /// resource maximums.
    /// </summary>
    public void ClearWarInfo()
    {
        WarInfoList.Clear();
        WarLastTime = 0;
        AGroupSkillNum = 0;
        BGroupSkillNum = 0;
        this.groupAResource = 0;
        this.groupBResource = 0;
        this.groupAResourceMax = 0;
        this.groupBResourceMax = 0;
    }
    #endregion


    /// <summary>
    /// Returns the team flag of the first row for the player. An unknown player returns false, the
    /// same as a team-B player.
    /// </summary>
    public bool GetWarPlayerIsA(long playerid)
    {
        for (int i = 0; i < WarInfoList.Count; i++)
        {
            if (WarInfoList[i].playerID == playerid)
            {
                return WarInfoList[i].isA;
            }
        }
        return false;
    }

    #region 活跃进度增加
    #region 活跃manager

    /// <summary>
    /// Rebuilds LivenessData keyed by ID. Dictionary.Add throws on a repeated ID, which stops the
    /// coroutine before the bundle is unloaded.
    /// </summary>
    IEnumerator LoadLivenessManager()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_q_liveness");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }
        LivenessManager obj = MyXML.LoadXml<LivenessManager>(_www.assetBundle.LoadAsset("q_liveness") as TextAsset);
       
        LivenessData.Clear();
        for (int i = 0; i < obj.LivenessList.Count; i++)
        {
            LivenessData.Add(obj.LivenessList[i].ID, obj.LivenessList[i]);
        }
        _www.assetBundle.Unload(false);
        _www = null;
    }
    #endregion

    /// <summary>
    /// Rebuilds LivenessawardData keyed by ID after each row parses its Reward text through
    /// SetList. A repeated ID throws, as in the liveness loader.
    /// </summary>
    IEnumerator LoadLivenessawardManager()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_q_livenessaward");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }

        LivenessawardManager obj = MyXML.LoadXml<LivenessawardManager>(_www.assetBundle.LoadAsset("q_livenessaward") as TextAsset);
        LivenessawardData.Clear();
        for (int i = 0; i < obj.LivenessawardList.Count; i++)
        {
            obj.LivenessawardList[i].SetList(obj.LivenessawardList[i].Reward);
            LivenessawardData.Add(obj.LivenessawardList[i].ID, obj.LivenessawardList[i]);
        }
        _www.assetBundle.Unload(false);
        _www = null;
       
    }


    #endregion


    /// <summary>
    /// Rebuilds InheritData keyed by Level. Each row first converts its Cost and SucessRate text
    /// through its own setters, and a repeated level overwrites, so the last row wins.
    /// </summary>
    IEnumerator LoadInheritManager()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_q_inherit");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }
        InheritManager obj = MyXML.LoadXml<InheritManager>(_www.assetBundle.LoadAsset("q_inherit") as TextAsset);

        InheritData.Clear();
        for (int i = 0; i < obj.InheritList.Count; i++)
        {
            obj.InheritList[i].SetCostList(obj.InheritList[i].Cost);
            obj.InheritList[i].SetSucessRate(obj.InheritList[i].SucessRate);
            if (!InheritData.ContainsKey(obj.InheritList[i].Level))
            {
                InheritData.Add(obj.InheritList[i].Level, obj.InheritList[i]);
            }
            else
            {
                InheritData[obj.InheritList[i].Level] = obj.InheritList[i];
            }
        }
        _www.assetBundle.Unload(false);
        _www = null;
    }
    /// <summary>
    /// Rebuilds GuildLvList keyed by Level after each row converts sType and sOrder. A repeated
    /// level keeps the last row.
    /// </summary>
    IEnumerator LoadGuildLvManager()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_q_guildLv");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }
        guildLvManager obj = MyXML.LoadXml<guildLvManager>(_www.assetBundle.LoadAsset("q_guildLv") as TextAsset);

        GuildLvList.Clear();
        for (int i = 0; i < obj.guildLvList.Count; i++)
        {
            obj.guildLvList[i].SetType(obj.guildLvList[i].sType);
            obj.guildLvList[i].SetOrder(obj.guildLvList[i].sOrder);
            if (!GuildLvList.ContainsKey(obj.guildLvList[i].Level))
            {
                GuildLvList.Add(obj.guildLvList[i].Level, obj.guildLvList[i]);
            }
            else
            {
                GuildLvList[obj.guildLvList[i].Level] = obj.guildLvList[i];
            }
        }
        _www.assetBundle.Unload(false);
        _www = null;
    }

    /// <summary>
    /// Logs every UseList and OrderList value of each guild level.
    /// </summary>
    private void LogGuildLvLists()
    {
        for (int i = 0; i < GuildLvList.Count; i++)
        {
            // Reads keys 1 to Count. The levels must therefore run 1, 2, 3 and so on without gaps,
            // or the indexer throws KeyNotFoundException.
            for (int j = 0; j < GuildLvList[i + 1].UseList.Count; j++)
            {
                Helper.LogError("++++++++++++++++++++++++++" + GuildLvList[i + 1].UseList[j]);
            }
           
            for (int k = 0; k < GuildLvList[i + 1].OrderList.Count; k++)
            {
                Helper.LogError("++++++++++++++++++++++++++" + GuildLvList[i + 1].OrderList[k]);
            }
        }
    }

    /// <summary>
    /// Returns the guild-level row for level when 1 ≤ level ≤ GuildLvList.Count, and null
    /// otherwise.
    /// </summary>
    public guildLv ReadDictionaryOfSocietyActivity(int level)
    {
      
        for (int i = 0; i < GuildLvList.Count; i++)
        {
            // The loop is the same as a range check: with 3 entries, levels 1 to 3 are read from
            // the dictionary and 0 or 4 return null. A level inside the range that is missing as a
            // key still throws.
            if ((i + 1) == level)
            {
                return GuildLvList[level];
            }
        }
        return null;
    }

    #region 刷塔配置
    /// <summary>
    /// Replaces BrushTowerInfo with the tower table. GetCurTowerMonsterNum indexes into it.
    /// </summary>
    IEnumerator LoadBrushTowerConfiger()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_q_zone_tower");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }
        BrushTowerInfo = MyXML.LoadXml<BrushTowerConfig>(_www.assetBundle.LoadAsset("q_zone_tower") as TextAsset);
        _www.assetBundle.Unload(false);
        _www = null;
    }
    /// <summary>
    /// Uses the tower UI's current pass number as an index into BrushList to get that floor's
    /// monster count.
    /// </summary>
    public int GetCurTowerMonsterNum()
    {
        if (UnitySingleton<UIManager>.Instance.GetUIBrushTower() != null)
        {
            int passNum = UnitySingleton<UIManager>.Instance.GetUIBrushTower().GetCurPassNum();
            // A pass number at or beyond the end of the list, or no open tower UI, falls through
            // to the fixed default of 10.
            if (passNum < BrushTowerInfo.BrushList.Count)
            {
                return BrushTowerInfo.BrushList[passNum].MonsterNum;
            }
        }
        return 10;
    }
    #endregion
    //加入BossMovie数据解析
    IEnumerator LoadBossMovieConfig()
    {
        // Replaces BossMovieData with the deserialised boss-movie table. GetBossMovieInfo searches
        // it by map.
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_bossmovieconfig");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }
        BossMovieData = MyXML.LoadXml<BossMovieConfig>(_www.assetBundle.LoadAsset("bossmovieconfig") as TextAsset);
        _www.assetBundle.Unload(false);
        _www = null;
    }
    /// <summary>
    /// Returns the first boss-movie entry whose MapID equals mapid, or null when the map has none.
    /// </summary>
    public BossMoveInfo GetBossMovieInfo(int mapid)
    {
        for (int i = 0; i < BossMovieData.BossmovieList.Count; i++)
        {
            if (BossMovieData.BossmovieList[i].MapID == mapid)
            {
                return BossMovieData.BossmovieList[i];
            }
        }
        return null;
    }
}
