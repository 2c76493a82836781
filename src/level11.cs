/// <summary>
/// main.LevelActiv runs it for LEVEL 11; all of it is in Level.
/// </summary>
public class level11 : Level
{
}
