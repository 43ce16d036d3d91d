/// <summary>
/// What a character preview shows: the occupation and the model.
/// </summary>
public class PlayerDisplay
{
    public byte Occupation;
    public int ModelId;
}
