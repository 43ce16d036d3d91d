using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Script.AssetManage;
using UnityEngine;

/// <summary>
/// Logging, texture loading and the time and attribute texts that the windows show.
/// </summary>
public class Helper : MySingleton<Helper>
{
    /// <summary>
    /// String id of attribute type 0; attribute type n is named by string AdditionStringBase + n.
    /// </summary>
    private const int AdditionStringBase = 730100;

    public static void LogError(string msg)
    {
        Console.Error.WriteLine(msg);
    }

    public static void Log(string msg)
    {
        Console.Error.WriteLine(msg);
    }

    /// <summary>
    /// Loads the named texture and shows it on target.
    /// </summary>
    public static IEnumerator SetTexture(string textureName, UITexture target)
    {
        yield return UnitySingleton<AssetManager>.Instance.Down(textureName, AssetType.Texture);
        target.mainTexture = UnitySingleton<AssetManager>.Instance.GetResource(textureName, AssetType.Texture) as Texture;
        UnitySingleton<AssetManager>.Instance.Unload(textureName, AssetType.Texture);
        if (target.mainTexture == null)
        {
            LogError("texture not found: " + textureName);
        }
    }

    /// <summary>
    /// Like SetTexture, and sizes the widget to the texture's pixels.
    /// </summary>
    public static IEnumerator SetTextureMakePixelPerfect(string textureName, UITexture target)
    {
        yield return SetTexture(textureName, target);
        if (target.mainTexture != null)
        {
            target.width = target.mainTexture.width;
            target.height = target.mainTexture.height;
        }
    }

    /// <summary>
    /// True once now has reached the given time ("yyyy-MM-dd HH:mm:ss"); false for a time that
    /// does not parse.
    /// </summary>
    public bool IsOnDate(string time)
    {
        DateTime date;
        return DateTime.TryParse(time, out date) && DateTime.Now >= date;
    }

    /// <summary>
    /// The periods as "open~close" text, one after another; with onlyDate the times of day are
    /// left out.
    /// </summary>
    public string ShowActivityTime(List<ActivityTime> periods, bool onlyDate = false)
    {
        string format = onlyDate ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm";
        List<string> texts = new List<string>();
        foreach (ActivityTime period in periods)
        {
            texts.Add(FormatTime(period.OpenTime, format) + "~" + FormatTime(period.CloseTime, format));
        }
        return string.Join(" ", texts);
    }

    private string FormatTime(string time, string format)
    {
        DateTime date;
        return DateTime.TryParse(time, out date) ? date.ToString(format) : time;
    }

    /// <summary>
    /// A remaining time as text: format 2 gives "hh:mm:ss", any other format the seconds, e.g.
    /// "150s". A negative time shows as zero.
    /// </summary>
    public string SetLastTimeShow(long seconds, int format)
    {
        if (seconds < 0)
        {
            seconds = 0;
        }
        if (format == 2)
        {
            return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds / 60 % 60, seconds % 60);
        }
        return seconds + "s";
    }

    /// <summary>
    /// The name of an attribute type, from the string table.
    /// </summary>
    public string GetAdditionString(int attrType)
    {
        return UnitySingleton<DataManager>.Instance.GetString(AdditionStringBase + attrType);
    }
}
