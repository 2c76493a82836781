/// <summary>
/// main.LevelActiv runs it for LEVEL 15; all of it is in Level.
/// </summary>
public class level15 : Level
{
}
