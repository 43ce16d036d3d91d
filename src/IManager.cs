/// <summary>
/// A manager that GameApp sets going once at start.
/// </summary>
public interface IManager
{
    void Init();
}
