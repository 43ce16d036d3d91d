using System.Collections.Generic;

/// <summary>
/// Root of StreamingAssets/xml_other_q_fullstrength/q_fullstrength.xml.
/// </summary>
public class StrengthenFullConfig
{
    public List<StrengthenFullData> FullStrengthList = new List<StrengthenFullData>();
}

/// <summary>
/// A full-strengthen bonus: the level all equipment must reach and the string id of its text.
/// </summary>
public class StrengthenFullData
{
    public int Level;
    public int Describe;
}
