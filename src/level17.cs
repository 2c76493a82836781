/// <summary>
/// main.LevelActiv runs it for LEVEL 17; all of it is in Level.
/// </summary>
public class level17 : Level
{
}
