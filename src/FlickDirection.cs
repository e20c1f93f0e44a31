namespace Galmeza
{
	/// <summary>
	/// 入力方向
	/// </summary>
	public enum FlickDirection
	{
		/// <summary>
		/// Neutral is 0, so it is the default for an unset FlickDirection field.
		/// </summary>
		Neutral,
		Up,
		Right,
		Down,
		Left
	}

}
