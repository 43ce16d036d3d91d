/// <summary>
/// Holds the main player, set from the login reply; setting it reads back the player's finished guides.
/// </summary>
public class PlayerManager : UnitySingleton<PlayerManager>
{
    private Player mainPlayer;

    public Player GetMainPlayer()
    {
        return mainPlayer;
    }

    public void SetMainPlayer(Player player)
    {
        mainPlayer = player;
        UnitySingleton<DataManager>.Instance.LoadOverGuides();
    }
}
