/// <summary>
/// main.LevelActiv runs it for LEVEL 5; all of it is in Level.
/// </summary>
public class level5 : Level
{
}
