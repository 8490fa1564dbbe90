/// <summary>
/// Player state shared through Main: the coin balance and the saved scene key.
/// </summary>
public class UserData
{
    public int money;
    public string nowScene;
}
