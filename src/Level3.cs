/// <summary>
/// main.LevelActiv runs it for LEVEL 3; all of it is in Level.
/// </summary>
public class Level3 : Level
{
}
