/// <summary>
/// main.LevelActiv runs it for LEVEL 13; all of it is in Level.
/// </summary>
public class level13 : Level
{
}
