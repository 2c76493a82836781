/// <summary>
/// main.LevelActiv runs it for LEVEL 20; all of it is in Level.
/// </summary>
public class level20 : Level
{
}
