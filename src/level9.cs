/// <summary>
/// main.LevelActiv runs it for LEVEL 9; all of it is in Level.
/// </summary>
public class level9 : Level
{
}
