// Stand-in of NGUI (global namespace, as in NGUI), for running the game's code without the engine:
// widgets hold their values; a label measures its text; the grid, tweens and springs move
// transforms when Host.Step updates them.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class UIRect : MonoBehaviour
{
    public Transform cachedTransform
    {
        get { return transform; }
    }

    public float alpha { get; set; } = 1f;
}

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    public Pivot pivot { get; set; } = Pivot.Center;
    public Color color { get; set; } = Color.white;
    public int depth { get; set; }
    public virtual int width { get; set; } = 100;
    public int height { get; set; } = 100;
}

public class UILabel : UIWidget
{
    public enum Effect { None, Shadow, Outline, Outline8 }

    static readonly Regex colourTags = new Regex(@"\[[0-9a-fA-F]{6}\]|\[-\]");
    string mText = "";

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }

    public Effect effectStyle { get; set; }
    public UIFont bitmapFont { get; set; }
    public int fontSize { get; set; } = 20;

    /// <summary>Follows the text (see GetSizeX); setting it does nothing.</summary>
    public override int width
    {
        get { return GetSizeX(mText); }
        set { }
    }

    /// <summary>Visible characters of the longest line x fontSize / 2; colour tags are not visible.</summary>
    public int GetSizeX(string s)
    {
        int longest = 0;
        foreach (string line in colourTags.Replace(s ?? "", "").Split('\n'))
            longest = Math.Max(longest, line.TrimEnd('\r').Length);
        return longest * fontSize / 2;
    }
}

public class UISprite : UIWidget
{
    public string spriteName { get; set; }
}

public class UITexture : UIWidget
{
    public Texture mainTexture { get; set; }
}

public class UIFont : MonoBehaviour
{
}

/// <summary>One column: active children in order at (0, -i * cellHeight).</summary>
public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool repositionNow;

    public void Reposition()
    {
        int i = 0;
        foreach (Transform t in transform.children)
        {
            if (t.gameObject.activeSelf)
                t.localPosition = new Vector3(0, -i++ * cellHeight, 0);
        }
    }

    void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }
}

/// <summary>
/// A checkbox or tab. Turning on a toggle of a group other than 0 turns off the other enabled
/// toggles of that group; a click turns a grouped toggle on and flips one of group 0.
/// </summary>
public class UIToggle : MonoBehaviour
{
    static readonly List<UIToggle> enabledToggles = new List<UIToggle>();
    public int group;
    bool state;

    public bool value
    {
        get { return state; }
        set
        {
            if (value && group != 0)
            {
                foreach (UIToggle other in enabledToggles)
                {
                    if (other != this && other.group == group)
                        other.state = false;
                }
            }
            state = value;
        }
    }

    void OnEnable() { enabledToggles.Add(this); }
    void OnDisable() { enabledToggles.Remove(this); }
    void OnClick() { value = group == 0 ? !value : true; }
}

/// <summary>A drag moves target by the delta along dragMovement (no panel to restrict within).</summary>
public class UIDragObject : MonoBehaviour
{
    public Transform target;
    public Vector3 dragMovement = Vector3.one;
    public bool restrictWithinPanel;

    void OnDrag(Vector2 delta)
    {
        if (target != null)
            target.localPosition += new Vector3(delta.x * dragMovement.x, delta.y * dragMovement.y, 0);
    }
}

/// <summary>
/// Plays while enabled, over duration seconds. At the end it disables itself and calls the method
/// named finish, with its GameObject, on the first behaviour having it: its own object's, then its
/// parents'.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public string finish;
    float elapsed;

    public void ResetToBeginning()
    {
        elapsed = 0;
        Sample(0);
    }

    protected abstract void Sample(float factor);

    void Update()
    {
        elapsed += Time.deltaTime;
        float factor = duration <= 0 ? 1f : Math.Min(1f, elapsed / duration);
        Sample(factor);
        if (factor < 1f)
            return;
        enabled = false;
        if (string.IsNullOrEmpty(finish))
            return;
        for (Transform t = transform; t != null; t = t.parent)
        {
            foreach (Component c in t.gameObject.components.ToArray())
            {
                if (c is Behaviour && Engine.Send(c, finish, typeof(GameObject), gameObject))
                    return;
            }
        }
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Sample(float factor)
    {
        transform.localPosition = from + (to - from) * factor;
    }
}

/// <summary>Moves localPosition 8x the frame time's fraction of the way to target each update;
/// snaps and disables itself within 0.01 of it.</summary>
public class SpringPosition : MonoBehaviour
{
    public Vector3 target;

    void Update()
    {
        Vector3 p = transform.localPosition;
        p = p + (target - p) * Math.Min(1f, 8f * Time.deltaTime);
        Vector3 d = target - p;
        if (Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) < 0.01)
        {
            p = target;
            enabled = false;
        }
        transform.localPosition = p;
    }
}

public static class NGUITools
{
    /// <summary>A new child of go, named after T, holding a T.</summary>
    public static T AddWidget<T>(GameObject go) where T : UIWidget
    {
        var child = new GameObject(typeof(T).Name);
        child.transform.parent = go.transform;
        return child.AddComponent<T>();
    }

    public static void SetActive(GameObject go, bool state)
    {
        go.SetActive(state);
    }

    /// <summary>
    /// Adds (or reuses) a BoxCollider sized to the bounding box of the enabled widgets on go and its
    /// active descendants, each a width x height box centred on its position relative to go.
    /// </summary>
    public static void AddWidgetCollider(GameObject go)
    {
        BoxCollider bc = go.GetComponent<BoxCollider>() ?? go.AddComponent<BoxCollider>();
        float[] box = { float.MaxValue, float.MaxValue, float.MinValue, float.MinValue };
        Grow(go.transform, Vector3.zero, box);
        bc.size = box[0] > box[2] ? Vector3.zero : new Vector3(box[2] - box[0], box[3] - box[1], 0);
    }

    static void Grow(Transform t, Vector3 at, float[] box)
    {
        foreach (Component c in t.gameObject.components)
        {
            if (c is UIWidget w && w.enabled)
            {
                box[0] = Math.Min(box[0], at.x - w.width / 2f);
                box[1] = Math.Min(box[1], at.y - w.height / 2f);
                box[2] = Math.Max(box[2], at.x + w.width / 2f);
                box[3] = Math.Max(box[3], at.y + w.height / 2f);
            }
        }
        foreach (Transform child in t.children)
        {
            if (child.gameObject.activeSelf)
                Grow(child, at + child.localPosition, box);
        }
    }
}
