/*
 * One fashion slot in the wardrobe window. InitData resolves the goods for one fashion index of a
 * suit, and clicks use those goods: Btn_Try previews their ModelidMale model and Btn_Icon opens
 * their goods tips.
 */
using UnityEngine;


public class UIFashionItem : UIWindow {

    int Modelid;
    GoodsData goodsdata;
    WardrobeData myWardrobeData;
    bool bInit = false;
    GameObject btn_Try;
    void InitComponent()
    {
        // goodsdata is cleared on every call and set again only by InitData, so a click before
        // InitData has no goods to use.
        goodsdata = null;
        if (bInit == true)
        {
            return;
        }
        bInit = true;
        btn_Try = transform.FindChild("Btn_Try").gameObject;
    }

   

    public override void OnUIEvent(string name, EUIEvent uiEvent)
    {
        switch (uiEvent)
        {
            case EUIEvent.OnClick:
                if (name.Equals("Btn_Try"))
                {
                    UnitySingleton<UIManager>.Instance.ShowFashionMod(goodsdata.ModelidMale);
                }
                else if (name.Equals("Btn_Icon"))
                {
                    UnitySingleton<UIManager>.Instance.ShowGoodsTips(goodsdata, ShowType.SHOW_OTHER);
                }
                break;
        }
    }

   
    public void InitData(WardrobeData wardrobe ,int index)
    {
        InitComponent();
        Modelid = wardrobe.GetFashionIdData(wardrobe.wa_id, index);
        goodsdata = UnitySingleton<GoodsManager>.Instance.GetGoods(Modelid);
    }
}
