/// <summary>
/// Plain singleton for classes that are not components.
/// </summary>
public class MySingleton<T> where T : new()
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new T();
            }
            return instance;
        }
    }
}
