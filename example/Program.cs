using System;
using Assets.Script.AssetManage;
using com.game.proto;
using UnityEngine;

/// <summary>
/// Does what Unity and the login reply would do for the game, then uses one window as a player
/// would: opens the day-gift window, clicks a goods slot and the claim button, and prints what the
/// window and its popup show. Start the server stand-in first to see the claim arrive there.
/// </summary>
class Program
{
    static void Main()
    {
        // The first scene's boot object; its Start reads the server setting and loads the tables.
        new GameObject("GameApp").AddComponent<GameApp>();
        Host.Step(0.02f);

        // The login reply: the main player, and the charge total the activity reply carries.
        PlayerBase login = new PlayerBase();
        login.id = 10001;
        login.name = "Hero";
        login.job = 1;
        login.level = 30;
        login.modelId = 1001;
        Player player = new Player(login);
        player.ChargemoneyTotal[9] = 1200;
        UnitySingleton<PlayerManager>.Instance.SetMainPlayer(player);

        // The window prefab, from its layout.
        AssetManager assets = UnitySingleton<AssetManager>.Instance;
        assets.StartCoroutine(assets.Down("DayGift", AssetType.UI));
        GameObject prefab = (GameObject)assets.GetResource("DayGift", AssetType.UI);
        DayGift window = ((GameObject)UnityEngine.Object.Instantiate(prefab)).transform.GetComponent<DayGift>();
        window.open(9);
        Host.Step(0.02f);
        Console.WriteLine("== DayGift, activity type 9");
        Print(window.transform, "");

        Transform slot = FirstChildNamed(window.transform, "Goods");
        Console.WriteLine("== click " + slot.name);
        Host.Click(slot.gameObject);
        Print(UnitySingleton<UIManager>.Instance.transform.FindChild("UIGoodsTips"), "UIGoodsTips/");

        Console.WriteLine("== click Btn_GetRward (the server stand-in prints the claim)");
        Host.Click(window.transform.FindChild("Btn_GetRward").gameObject);
        Host.Step(0.02f);
        UnitySingleton<NetManager>.Instance.GetGameNet().Close();
    }

    /// <summary>
    /// The visible labels and sprites under t, one line each.
    /// </summary>
    static void Print(Transform t, string path)
    {
        if (!t.gameObject.activeInHierarchy)
            return;
        UILabel label = t.GetComponent<UILabel>();
        if (label != null && label.text != string.Empty)
            Console.WriteLine(path + " label: " + label.text);
        UISprite sprite = t.GetComponent<UISprite>();
        if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName))
            Console.WriteLine(path + " sprite: " + sprite.spriteName);
        for (int i = 0; i < t.childCount; i++)
        {
            Print(t.GetChild(i), path + t.GetChild(i).name + "/");
        }
    }

    static Transform FirstChildNamed(Transform t, string prefix)
    {
        for (int i = 0; i < t.childCount; i++)
        {
            if (t.GetChild(i).name.StartsWith(prefix) && t.GetChild(i).name.Length > prefix.Length + 1)
                return t.GetChild(i);
        }
        return null;
    }
}
