using System.Collections;
using System.Collections.Generic;
using Assets.Script.AssetManage;
using UnityEngine;

/// <summary>
/// The goods table by goods id, and the icon names drawn from it.
/// </summary>
public class GoodsManager : UnitySingleton<GoodsManager>
{
    private Dictionary<int, GoodsData> goods = new Dictionary<int, GoodsData>();

    public void Init()
    {
        StartCoroutine(LoadGoods());
    }

    IEnumerator LoadGoods()
    {
        string Url = UnitySingleton<AssetManager>.Instance.GetUrl("xml_other_q_goods");
        WWW _www = new WWW(Url);
        yield return _www;
        if (_www.error != null)
        {
            Helper.LogError(_www.error);
            yield break;
        }
        GoodsConfig obj = MyXML.LoadXml<GoodsConfig>(_www.assetBundle.LoadAsset("q_goods") as TextAsset);
        _www.assetBundle.Unload(false);
        _www = null;
        goods.Clear();
        for (int i = 0; i < obj.GoodsList.Count; i++)
        {
            goods[obj.GoodsList[i].GoodIndex] = obj.GoodsList[i];
        }
    }

    /// <summary>
    /// Null for an unknown id.
    /// </summary>
    public GoodsData GetGoods(int id)
    {
        GoodsData data;
        return goods.TryGetValue(id, out data) ? data : null;
    }

    /// <summary>
    /// Frame sprite of a quality; white for anything outside 1..6.
    /// </summary>
    public string GetLevelIconName(int quality)
    {
        switch (quality)
        {
            case 2: return "Goods_green";
            case 3: return "Goods_blue";
            case 4: return "Goods_purple";
            case 5: return "Goods_orange";
            case 6: return "Goods_red";
            default: return "Goods_white";
        }
    }

    /// <summary>
    /// Icon sprite of a goods, or an empty string for an unknown id.
    /// </summary>
    public string GetGoodsIconName(int id)
    {
        GoodsData data = GetGoods(id);
        return data != null ? data.IconName : string.Empty;
    }
}
