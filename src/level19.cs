/// <summary>
/// main.LevelActiv runs it for LEVEL 19; all of it is in Level.
/// </summary>
public class level19 : Level
{
}
