namespace Galmeza
{
	/// <summary>
	/// The three quest kinds, with values 0 to 2 in this order.
	/// </summary>
	public enum QUEST_PATTERN{
			SCRUBBING,		// スクラビング
			CRUSHINGSCORE,	// クラッシングスコア
			SUBJUGATION,	// サブジュゲーション
	}
}
