/// <summary>
/// main.LevelActiv runs it for LEVEL 1; all of it is in Level.
/// </summary>
public class Level2 : Level
{
}
