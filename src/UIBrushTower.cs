/// <summary>
/// The tower window, holding the pass the player is on.
/// </summary>
public class UIBrushTower : UIWindow
{
    public int curPassNum;

    public int GetCurPassNum()
    {
        return curPassNum;
    }
}
