namespace TORTEVIO.Game
{
	/// <summary>
	/// Empty type.
	/// </summary>
	public class Enum
	{
	}
}
