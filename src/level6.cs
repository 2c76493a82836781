/// <summary>
/// main.LevelActiv runs it for LEVEL 6; all of it is in Level.
/// </summary>
public class level6 : Level
{
}
