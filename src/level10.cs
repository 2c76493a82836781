/// <summary>
/// main.LevelActiv runs it for LEVEL 10; all of it is in Level.
/// </summary>
public class level10 : Level
{
}
