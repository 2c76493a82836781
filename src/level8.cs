/// <summary>
/// main.LevelActiv runs it for LEVEL 8; all of it is in Level.
/// </summary>
public class level8 : Level
{
}
