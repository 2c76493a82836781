/// <summary>
/// main.LevelActiv runs it for LEVEL 16; all of it is in Level.
/// </summary>
public class level16 : Level
{
}
