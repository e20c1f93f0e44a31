namespace Galmeza
{
	/// <summary>
	/// The resurrection time a skill result carries; no effect makes one, so only the type is kept.
	/// </summary>
	public class BSResurrectionTimeResult
	{
	}
}
