/// <summary>
/// One title of the title table.
/// </summary>
public class TittleInfo
{
    public int TittleID;
    public string Icon;
    /// <summary>String ids of the name, the condition and the properties text.</summary>
    public int TittleName;
    public int Describe;
    public int Desproperty;
}

/// <summary>
/// The player's state of one title, as the server sends it.
/// </summary>
public class TitleInfo
{
    /// <summary>Above 0 once owned.</summary>
    public long recvTime;
    /// <summary>True while the title is worn.</summary>
    public bool show;
}
