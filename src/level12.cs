/// <summary>
/// main.LevelActiv runs it for LEVEL 12; all of it is in Level.
/// </summary>
public class level12 : Level
{
}
