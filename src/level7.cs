/// <summary>
/// main.LevelActiv runs it for LEVEL 7; all of it is in Level.
/// </summary>
public class level7 : Level
{
}
