using UnityEngine;

/// <summary>
/// Mount window; holds the one mount effect that DataManager.LoadMountUIEffect instantiates.
/// </summary>
public class UIMount
{
    public static GameObject effectobj;
}
