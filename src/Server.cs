namespace Galmeza
{
	/// <summary>
	/// サーバー選択
	/// </summary>
	public enum Server
	{
		/// <summary>
		/// Production is the only server option, value 0.
		/// </summary>
		Production			//製品
	}	
}
