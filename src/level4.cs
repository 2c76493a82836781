/// <summary>
/// main.LevelActiv runs it for LEVEL 4; all of it is in Level.
/// </summary>
public class level4 : Level
{
}
