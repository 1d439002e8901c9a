/// <summary>
/// Values of Def.GameState. They are ints, not an enum, because Def.GameState is an int that the
/// games also compare with literals.
/// </summary>
public class GameStatus
{
	public const int MAIN = 2;
	public const int RESULT = 3;
}
