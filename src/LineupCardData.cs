namespace Galmeza
{
	/// <summary>
	/// A card chosen in a line-up. Nothing reads its fields yet.
	/// </summary>
	public class LineupCardData
	{
	}
}
