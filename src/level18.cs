/// <summary>
/// main.LevelActiv runs it for LEVEL 18; all of it is in Level.
/// </summary>
public class level18 : Level
{
}
