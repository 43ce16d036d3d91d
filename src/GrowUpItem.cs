using UnityEngine;

/// <summary>
/// One row of the levelling fund: its object, level, goods, count and claim state.
/// </summary>
public class GrowUpItem
{
    public Transform obj;
    public int level;
    public int index;
    public int num;
    public int state;
}
