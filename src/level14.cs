/// <summary>
/// main.LevelActiv runs it for LEVEL 14; all of it is in Level.
/// </summary>
public class level14 : Level
{
}
