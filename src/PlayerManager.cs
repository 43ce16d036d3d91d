/// <summary>
/// Holds the main player, set from the login reply.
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
    }
}
